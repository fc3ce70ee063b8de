/*
 * Builds and runs a settings page with three Syncfusion grids: display layers, element symbols and
 * service states. Each grid is backed by a DataTable with a fixed set of rows, keyed by an enum
 * value in a hidden Index column. Initialize must run first: it fills the three enum-to-label
 * dictionaries, then builds each table from them and wires the grid events, most of which are
 * forwarded to PageHelper along with the theme handler. The Load methods store a list per grid and
 * copy its values into the matching rows. The Get methods copy edited row values back onto entries
 * of that same stored list and return it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace QuadeVex
{
    /// <summary>
    /// Page control holding the three grids, plus the enum-keyed lists loaded into them and later
    /// read back out of them.
    /// </summary>
    public class PageOLVLayer : UserControl
    {
        /// <summary>
        /// Display labels for layer rows, filled by BuildOLVLayerNames and read through
        /// GetOLVLayerName when rows are created. It must exist before InitializeOLVLayerNames
        /// runs, or the name lookup hits a null dictionary.
        /// </summary>
        private Dictionary<OLVLayerIndexEnum, string> OLVLayerNames;
        /// <summary>
        /// Display labels for symbol rows, filled by BuildOLVSymbolNames and read when
        /// InitializeOLVSymbolNames adds rows.
        /// </summary>
        private Dictionary<OLVSymbolIndexEnum, string> OLVSymbolNames;
        /// <summary>
        /// Display labels for service-state rows, filled by BuildServiceStateNames and read when
        /// InitializeServiceStateNames adds rows.
        /// </summary>
        private Dictionary<ServiceStateIndexEnum, string> ServiceStateNames;

        /// <summary>
        /// Layer settings stored by LoadOLVLayerDataSet. GetOLVLayerDataSet writes grid edits onto
        /// its entries and returns this same list. It stays null until a Load call, and then every
        /// GetData lookup returns null.
        /// </summary>
        private OLVLayerList m_OLVLayerList;
        /// <summary>
        /// Symbol settings stored by LoadOLVSymbolDataSet. GetOLVSymbolDataSet updates its entries
        /// in place and returns it.
        /// </summary>
        private OLVSymbolList m_OLVSymbolList;
        /// <summary>
        /// Service-state settings stored by LoadServiceStateDataSet. GetServiceStateDataSet updates
        /// its entries in place and returns it.
        /// </summary>
        private ServiceStateList m_ServiceStateList;

        /// <summary>
        /// Theme handler passed to every PageHelper handler this page forwards to.
        /// RecordValueChanged also uses it to reapply the theme after each edit. It is null until
        /// Initialize, so grid events must not fire before then.
        /// </summary>
        private IThemeHandler m_themeHandler;

        #region Windows Designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxLayer;
        /// <summary>
        /// Grid for layer rows. Its DataSource is the DataTable built in InitializeOLVLayerNames,
        /// which the Load and Get methods later read back with an "as DataTable" cast.
        /// </summary>
        private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl gridGroupingOLVLayers;
        private System.Windows.Forms.GroupBox groupBoxSymbols;
        /// <summary>
        /// Grid for element symbol rows, bound to the table from InitializeOLVSymbolNames.
        /// </summary>
        private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl gridGroupingOLVSymbols;
        private GroupBox groupBoxServiceStates;
        /// <summary>
        /// Grid for service-state rows, bound to the table from InitializeServiceStateNames.
        /// </summary>
        private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl gridGroupingServiceStates;

        #endregion

        /// <summary>
        /// Only creates the designer controls. The grids have no data source, rows or event
        /// handlers until Initialize is called.
        /// </summary>
        public PageOLVLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the theme handler, then builds all three label dictionaries before any grid
        /// table, because each row's label is looked up in them while the row is added. Each call
        /// makes new tables and adds handlers with +=, so a second call would subscribe every
        /// handler again. It is meant to run once, before any Load method.
        /// </summary>
        internal void Initialize(IThemeHandler themeHandler)
        {
            m_themeHandler = themeHandler;

            BuildOLVLayerNames();
            BuildOLVSymbolNames();
            BuildServiceStateNames();

            InitializeOLVLayerNames();
            InitializeOLVSymbolNames();
            InitializeServiceStateNames();
        }

        private void InitializeOLVLayerNames()
        {
            // Columns, in order: editable flags and values, the read-only label, the hidden enum
            // key and the hidden Dirty marker. The Load and Get methods and the style handler
            // refer to these exact column names.
            DataTable resultsTable = new DataTable();

            PageHelper.AddColumn(resultsTable, "Show", typeof(bool));
            PageHelper.AddColumn(resultsTable, "Layer", typeof(string));
            PageHelper.AddColumn(resultsTable, "Trans.", typeof(float));
            PageHelper.AddColumn(resultsTable, "Zoom", typeof(int));
            PageHelper.AddColumn(resultsTable, "Print", typeof(bool));
            PageHelper.AddColumn(resultsTable, "Index", typeof(OLVLayerIndexEnum));
            PageHelper.AddColumn(resultsTable, "Dirty", typeof(bool));

            // Rows appear in the order of these calls, and column sorting is turned off below, so
            // this list fixes the on-screen order. For example, GridLine is the second row here,
            // although BuildOLVLayerNames maps it last. Each new row has only Layer and Index set;
            // the other cells stay empty until LoadOLVLayerDataSet fills them.
            AddOLVLayerItem(resultsTable, OLVLayerIndexEnum.Background);
            AddOLVLayerItem(resultsTable, OLVLayerIndexEnum.GridLine);
            AddOLVLayerItem(resultsTable, OLVLayerIndexEnum.Legend);
            AddOLVLayerItem(resultsTable, OLVLayerIndexEnum.Border);
            AddOLVLayerItem(resultsTable, OLVLayerIndexEnum.OLEObject);
            AddOLVLayerItem(resultsTable, OLVLayerIndexEnum.GroundGrid);
            AddOLVLayerItem(resultsTable, OLVLayerIndexEnum.GroundingSymbol);
            AddOLVLayerItem(resultsTable, OLVLayerIndexEnum.ComoisitePicture);
            AddOLVLayerItem(resultsTable, OLVLayerIndexEnum.TextboxPolyline);
            AddOLVLayerItem(resultsTable, OLVLayerIndexEnum.Hyperlink);
            AddOLVLayerItem(resultsTable, OLVLayerIndexEnum.Taglink);
            AddOLVLayerItem(resultsTable, OLVLayerIndexEnum.AnnotationInfo);
            AddOLVLayerItem(resultsTable, OLVLayerIndexEnum.AnnotationResultFlow);
            AddOLVLayerItem(resultsTable, OLVLayerIndexEnum.AnnotationResultBus);
            AddOLVLayerItem(resultsTable, OLVLayerIndexEnum.Datablock);
            AddOLVLayerItem(resultsTable, OLVLayerIndexEnum.DatablockConnector);

            GridGroupingControl grouping = gridGroupingOLVLayers;
            // Binding must come before the TableDescriptor column settings, because the
            // descriptor's columns are built from this table's schema.
            grouping.DataSource = resultsTable;
            // Dirty stays in the table so RecordValueChanged can set it, but it is hidden from the
            // user.
            grouping.TableDescriptor.VisibleColumns.Remove("Dirty");

            // Layer holds the label from the names dictionary. It is left-aligned and read-only,
            // so the user can change settings but not rename a layer.
            grouping.TableDescriptor.Columns["Layer"].Appearance.AnyRecordFieldCell.HorizontalAlignment = GridHorizontalAlignment.Left;
            grouping.TableDescriptor.Columns["Layer"].Appearance.AnyRecordFieldCell.ReadOnly = true;

            // Zoom is edited through an exclusive combo box whose items come from
            // PageHelper.m_aryZoomLevelOLV. StrictValueType is false, so the chosen value is not
            // forced to the cell's value type when the edit is committed.
            grouping.TableDescriptor.Columns["Zoom"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.ComboBox;
            grouping.TableDescriptor.Columns["Zoom"].Appearance.AnyRecordFieldCell.DropDownStyle = GridDropDownStyle.Exclusive;
            grouping.TableDescriptor.Columns["Zoom"].Appearance.AnyRecordFieldCell.AutoCompleteInEditMode = GridComboSelectionOptions.Both;
            grouping.TableDescriptor.Columns["Zoom"].Appearance.AnyRecordFieldCell.DataSource = PageHelper.m_aryZoomLevelOLV;
            grouping.TableDescriptor.Columns["Zoom"].Appearance.AnyRecordFieldCell.StrictValueType = false;

            // Trans. is edited with a spinner limited to 0 through 100, stored in a float column.
            // RecordValueChanged also passes each edited record to
            // PageHelper.CheckAndFixTransparency.
            grouping.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.NumericUpDown;
            grouping.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.NumericUpDown.Maximum = 100;
            grouping.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.NumericUpDown.Minimum = 0;
            grouping.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.StrictValueType = false;

            // Moves the layer group box to x = 0, replacing the x of 12 set in
            // InitializeComponent, while its y of 10 stays.
            groupBoxLayer.Left = 0;
            grouping.TableDescriptor.Columns["Layer"].Width = 120;
            grouping.TableDescriptor.Columns["Zoom"].Width = 40;
            grouping.TableDescriptor.Columns["Trans."].Width = 40;
            grouping.TableDescriptor.Columns["Print"].Width = 40;
            // Print is shown but read-only, with a gray background. Its value comes only from
            // LoadOLVLayerDataSet and goes back unchanged through GetOLVLayerDataSet.
            grouping.TableDescriptor.Columns["Print"].Appearance.AnyRecordFieldCell.ReadOnly = true;
            grouping.TableDescriptor.Columns["Print"].Appearance.AnyRecordFieldCell.BackColor = Color.LightGray;

            // Set the properties
            grouping.TableDescriptor.VisibleColumns.Remove("Index");  // Leave the index column hidden.
            grouping.TableOptions.AllowDragColumns = false;  // Don't allow the columns to be dragged.
            grouping.TableOptions.AllowSortColumns = false;  // Don't allow the users to sort the columns. 
            grouping.TableDescriptor.AllowNew = false;  // Don't allow the adding via the grid.  
            grouping.TableDescriptor.AllowRemove = false;  // Don't allow the removal via the grid.  
            grouping.TopLevelGroupOptions.ShowCaption = false;  // Don't show the caption by default. 
            grouping.TableOptions.ShowRowHeader = false;  // Don't show the row header by default. 
            grouping.TableControl.SupportsTransparentBackColor = true;  // supports transparency
            // Cell buttons, such as the Zoom drop-down arrow, are drawn only on the current row.
            grouping.Appearance.AnyCell.ShowButtons = GridShowButtons.ShowCurrentRow;
            // Table-wide center alignment for all record cells. Layer was given its own left
            // alignment at column level above.
            grouping.TableDescriptor.Appearance.AnyRecordFieldCell.HorizontalAlignment = GridHorizontalAlignment.Center;

            // Set the Table event handlers.
            grouping.TableControlCellClick += new GridTableControlCellClickEventHandler(this.gridGrouping_TableControlCellClick);
            // This table's QueryCellStyleInfo goes to gridOLVLayerQueryCellStyleInfo, which adds
            // per-layer disabling after the shared styling. The other handlers are the same set
            // all three grids use.
            grouping.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.gridOLVLayerQueryCellStyleInfo);
            grouping.TableControlCheckBoxClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(PageHelper.gridVoltageTableControlCheckBoxClick);
            grouping.TableControlCurrentCellKeyPress += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlKeyPressEventHandler(this.gridStandardCurrentCellKeyPress);
            grouping.TableControlCurrentCellCloseDropDown += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPopupClosedEventHandler(PageHelper.gridStandardTableControlCurrentCellCloseDropDown);
            grouping.TableControlCurrentCellShowingDropDown += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellShowingDropDownEventHandler(this.gridTableControlCurrentCellShowingDropDown);
            grouping.RecordValueChanged += new Syncfusion.Grouping.RecordValueChangedEventHandler(this.gridGrouping_RecordValueChanged);
            grouping.TableControlCurrentCellActivated += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlEventHandler(PageHelper.tableControlCurrentCellActivated);
            grouping.TableControlCurrentCellErrorMessage += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellErrorMessageEventHandler(PageHelper.TableControlCurrentCellErrorMessage);
            grouping.TableControlResizingColumns += PageHelper.gridStandardTableControlResizingColumns;
        }

        private void InitializeOLVSymbolNames()
        {
            // Same layout as the layer table, but with no Trans. column. Its Show column maps to
            // the Apply property of OLVSymbol entries, not to a Show property.
            DataTable resultsTable = new DataTable();

            PageHelper.AddColumn(resultsTable, "Show", typeof(bool));
            PageHelper.AddColumn(resultsTable, "OLV Symbol", typeof(string));
            PageHelper.AddColumn(resultsTable, "Zoom", typeof(int));
            PageHelper.AddColumn(resultsTable, "Print", typeof(bool));
            PageHelper.AddColumn(resultsTable, "Index", typeof(OLVSymbolIndexEnum));
            PageHelper.AddColumn(resultsTable, "Dirty", typeof(bool));

            // The order of these calls is the row order on screen, since sorting is turned off
            // below.
            AddOLVSymbolItem(resultsTable, OLVSymbolIndexEnum.Source);
            AddOLVSymbolItem(resultsTable, OLVSymbolIndexEnum.Load);
            AddOLVSymbolItem(resultsTable, OLVSymbolIndexEnum.Transformer);
            AddOLVSymbolItem(resultsTable, OLVSymbolIndexEnum.CableLine);
            AddOLVSymbolItem(resultsTable, OLVSymbolIndexEnum.Composite);
            AddOLVSymbolItem(resultsTable, OLVSymbolIndexEnum.ACDCElement);
            AddOLVSymbolItem(resultsTable, OLVSymbolIndexEnum.ProtectiveDevice);
            AddOLVSymbolItem(resultsTable, OLVSymbolIndexEnum.Relay);
            AddOLVSymbolItem(resultsTable, OLVSymbolIndexEnum.CTPT);
            AddOLVSymbolItem(resultsTable, OLVSymbolIndexEnum.Meter);

            GridGroupingControl grouping = gridGroupingOLVSymbols;
            // Bound before any column settings, so that TableDescriptor exposes the columns named
            // above.
            grouping.DataSource = resultsTable;
            grouping.TableDescriptor.VisibleColumns.Remove("Dirty");

            grouping.TableDescriptor.Columns["OLV Symbol"].Appearance.AnyRecordFieldCell.HorizontalAlignment = GridHorizontalAlignment.Left;
            grouping.TableDescriptor.Columns["OLV Symbol"].Appearance.AnyRecordFieldCell.ReadOnly = true;

            // Zoom uses the same exclusive combo box and the same PageHelper zoom list as the
            // layer grid.
            grouping.TableDescriptor.Columns["Zoom"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.ComboBox;
            grouping.TableDescriptor.Columns["Zoom"].Appearance.AnyRecordFieldCell.DropDownStyle = GridDropDownStyle.Exclusive;
            grouping.TableDescriptor.Columns["Zoom"].Appearance.AnyRecordFieldCell.AutoCompleteInEditMode = GridComboSelectionOptions.Both;
            grouping.TableDescriptor.Columns["Zoom"].Appearance.AnyRecordFieldCell.DataSource = PageHelper.m_aryZoomLevelOLV;
            grouping.TableDescriptor.Columns["Zoom"].Appearance.AnyRecordFieldCell.StrictValueType = false;

            grouping.TableDescriptor.Columns["OLV Symbol"].Width = 125;
            grouping.TableDescriptor.Columns["Zoom"].Width = 40;
            grouping.TableDescriptor.Columns["Print"].Width = 40;
            // Print is read-only and gray here too, so it keeps whatever value was loaded.
            grouping.TableDescriptor.Columns["Print"].Appearance.AnyRecordFieldCell.ReadOnly = true;
            grouping.TableDescriptor.Columns["Print"].Appearance.AnyRecordFieldCell.BackColor = Color.LightGray;

            // Set the properties
            grouping.TableDescriptor.VisibleColumns.Remove("Index");  // Leave the index column hidden.
            grouping.TableOptions.AllowDragColumns = false;  // Don't allow the columns to be dragged.
            grouping.TableOptions.AllowSortColumns = false;  // Don't allow the users to sort the columns. 
            grouping.TableDescriptor.AllowNew = false;  // Don't allow the adding via the grid.  
            grouping.TableDescriptor.AllowRemove = false;  // Don't allow the removal via the grid.  
            grouping.TopLevelGroupOptions.ShowCaption = false;  // Don't show the caption by default. 
            grouping.TableOptions.ShowRowHeader = false;  // Don't show the row header by default. 
            grouping.TableControl.SupportsTransparentBackColor = true;  // supports transparency
            grouping.Appearance.AnyCell.ShowButtons = GridShowButtons.ShowCurrentRow;
            grouping.TableDescriptor.Appearance.AnyRecordFieldCell.HorizontalAlignment = GridHorizontalAlignment.Center;

            // Set the Table event handlers.
            grouping.TableControlCellClick += new GridTableControlCellClickEventHandler(this.gridGrouping_TableControlCellClick);
            // Symbol cells get only the shared PageHelper styling; no row-specific cells are
            // disabled in this grid.
            grouping.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.gridOLVSymbolsQueryCellStyleInfo);
            grouping.TableControlCheckBoxClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(PageHelper.gridVoltageTableControlCheckBoxClick);
            grouping.TableControlCurrentCellKeyPress += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlKeyPressEventHandler(this.gridStandardCurrentCellKeyPress);
            grouping.TableControlCurrentCellCloseDropDown += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPopupClosedEventHandler(PageHelper.gridStandardTableControlCurrentCellCloseDropDown);
            grouping.TableControlCurrentCellShowingDropDown += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellShowingDropDownEventHandler(this.gridTableControlCurrentCellShowingDropDown);
            grouping.RecordValueChanged += new Syncfusion.Grouping.RecordValueChangedEventHandler(this.gridGrouping_RecordValueChanged);
            grouping.TableControlCurrentCellActivated += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlEventHandler(PageHelper.tableControlCurrentCellActivated);
            grouping.TableControlCurrentCellErrorMessage += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellErrorMessageEventHandler(PageHelper.TableControlCurrentCellErrorMessage);
            grouping.TableControlResizingColumns += PageHelper.gridStandardTableControlResizingColumns;
        }

        private void InitializeServiceStateNames()
        {
            // Service states have Apply instead of Show and no Zoom column. The Load and Get
            // methods read and write Apply, Trans. and Print only.
            DataTable resultsTable = new DataTable();

            PageHelper.AddColumn(resultsTable, "Apply", typeof(bool));
            PageHelper.AddColumn(resultsTable, "State", typeof(string));
            PageHelper.AddColumn(resultsTable, "Trans.", typeof(float));
            PageHelper.AddColumn(resultsTable, "Print", typeof(bool));
            PageHelper.AddColumn(resultsTable, "Index", typeof(ServiceStateIndexEnum));
            PageHelper.AddColumn(resultsTable, "Dirty", typeof(bool));

            // Row order on screen follows these calls. The AsBuild row is labelled "As Built" from
            // the names dictionary.
            AddServiceStateItem(resultsTable, ServiceStateIndexEnum.AsBuild);
            AddServiceStateItem(resultsTable, ServiceStateIndexEnum.New);
            AddServiceStateItem(resultsTable, ServiceStateIndexEnum.Future);
            AddServiceStateItem(resultsTable, ServiceStateIndexEnum.Moved);
            AddServiceStateItem(resultsTable, ServiceStateIndexEnum.Modified);
            AddServiceStateItem(resultsTable, ServiceStateIndexEnum.Removed);
            AddServiceStateItem(resultsTable, ServiceStateIndexEnum.Warehouse);
            AddServiceStateItem(resultsTable, ServiceStateIndexEnum.Abandoned);
            AddServiceStateItem(resultsTable, ServiceStateIndexEnum.RepairShop);
            AddServiceStateItem(resultsTable, ServiceStateIndexEnum.Other);

            GridGroupingControl grouping = gridGroupingServiceStates;
            // Bound before the column settings so the descriptor exposes the State, Trans. and
            // Print columns.
            grouping.DataSource = resultsTable;
            grouping.TableDescriptor.VisibleColumns.Remove("Dirty");

            grouping.TableDescriptor.Columns["State"].Appearance.AnyRecordFieldCell.HorizontalAlignment = GridHorizontalAlignment.Left;
            grouping.TableDescriptor.Columns["State"].Appearance.AnyRecordFieldCell.ReadOnly = true;

            // Transparency for service states uses the same 0 to 100 spinner as the layer grid.
            grouping.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.NumericUpDown;
            grouping.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.NumericUpDown.Maximum = 100;
            grouping.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.NumericUpDown.Minimum = 0;
            grouping.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.StrictValueType = false;

            grouping.TableDescriptor.Columns["State"].Width = 125;
            grouping.TableDescriptor.Columns["Trans."].Width = 40;
            grouping.TableDescriptor.Columns["Print"].Width = 40;
            // Print is read-only and gray, as in the other two grids.
            grouping.TableDescriptor.Columns["Print"].Appearance.AnyRecordFieldCell.ReadOnly = true;
            grouping.TableDescriptor.Columns["Print"].Appearance.AnyRecordFieldCell.BackColor = Color.LightGray;

            // Set the properties
            grouping.TableDescriptor.VisibleColumns.Remove("Index");  // Leave the index column hidden.
            grouping.TableOptions.AllowDragColumns = false;  // Don't allow the columns to be dragged.
            grouping.TableOptions.AllowSortColumns = false;  // Don't allow the users to sort the columns. 
            grouping.TableDescriptor.AllowNew = false;  // Don't allow the adding via the grid.  
            grouping.TableDescriptor.AllowRemove = false;  // Don't allow the removal via the grid.  
            grouping.TopLevelGroupOptions.ShowCaption = false;  // Don't show the caption by default. 
            grouping.TableOptions.ShowRowHeader = false;  // Don't show the row header by default. 
            grouping.TableControl.SupportsTransparentBackColor = true;  // supports transparency
            grouping.Appearance.AnyCell.ShowButtons = GridShowButtons.ShowCurrentRow;
            grouping.TableDescriptor.Appearance.AnyRecordFieldCell.HorizontalAlignment = GridHorizontalAlignment.Center;

            // Set the Table event handlers.
            grouping.TableControlCellClick += new GridTableControlCellClickEventHandler(this.gridGrouping_TableControlCellClick);
            // Service-state cells get only the shared PageHelper styling.
            grouping.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.gridServiceQueryCellStyleInfo);
            grouping.TableControlCheckBoxClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(PageHelper.gridVoltageTableControlCheckBoxClick);
            grouping.TableControlCurrentCellKeyPress += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlKeyPressEventHandler(this.gridStandardCurrentCellKeyPress);
            grouping.TableControlCurrentCellCloseDropDown += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPopupClosedEventHandler(PageHelper.gridStandardTableControlCurrentCellCloseDropDown);
            grouping.TableControlCurrentCellShowingDropDown += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellShowingDropDownEventHandler(this.gridTableControlCurrentCellShowingDropDown);
            grouping.RecordValueChanged += new Syncfusion.Grouping.RecordValueChangedEventHandler(this.gridGrouping_RecordValueChanged);
            grouping.TableControlCurrentCellActivated += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlEventHandler(PageHelper.tableControlCurrentCellActivated);
            grouping.TableControlCurrentCellErrorMessage += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellErrorMessageEventHandler(PageHelper.TableControlCurrentCellErrorMessage);
            grouping.TableControlResizingColumns += PageHelper.gridStandardTableControlResizingColumns;
        }

        public void ParentSizeChanged(TabPage tabPageOLVLayer)
        {
        }

        /// <summary>
        /// Adapts the grid key-press event to PageHelper's handler, which also needs the theme
        /// handler; the same method serves all three grids.
        /// </summary>
        private void gridStandardCurrentCellKeyPress(object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlKeyPressEventArgs e)
        {
            PageHelper.gridStandardCurrentCellKeyPress(m_themeHandler, sender, e);
        }

        /// <summary>
        /// Forwards drop-down opening (the Zoom combo boxes) to PageHelper together with the theme
        /// handler.
        /// </summary>
        private void gridTableControlCurrentCellShowingDropDown(object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellShowingDropDownEventArgs e)
        {
            PageHelper.gridTableControlCurrentCellShowingDropDown(m_themeHandler, sender, e);
        }

        /// <summary>
        /// All three grids route cell clicks to PageHelper.gridRouteTableControlCellClick with the
        /// theme handler.
        /// </summary>
        private void gridGrouping_TableControlCellClick(object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventArgs e)
        {
            PageHelper.gridRouteTableControlCellClick(m_themeHandler, sender, e);
        }

        private void gridGrouping_RecordValueChanged(object sender, Syncfusion.Grouping.RecordValueChangedEventArgs e)
        {
            // BeginEdit and EndEdit wrap the correction checks and the Dirty flag, so they are
            // committed to the row as a single edit after the value the user changed.
            Record record = e.Record;
            record.BeginEdit();
            // Both checks get the changed column and the record in every grid. In the symbol grid,
            // which has no Trans. column, and in the service grid, which has no Zoom column, the
            // result depends on how PageHelper handles those columns.
            PageHelper.CheckAndFixZoomOLV(e.Column, record);
            PageHelper.CheckAndFixTransparency(e.Column, record);
            // Marks the underlying row as changed in the hidden Dirty column. No code on this page
            // reads that column back.
            record.SetValue("Dirty", true);
            record.EndEdit();
            GridGroupingControl grouping = sender as GridGroupingControl;
            // Repaints the grid so any value the checks corrected is shown straight away, then
            // reapplies the theme.
            grouping.TableControl.Refresh();

            m_themeHandler.ApplyTheme();
        }

        /// <summary>
        /// Symbol cells need only the shared voltage-style styling from PageHelper.
        /// </summary>
        private void gridOLVSymbolsQueryCellStyleInfo(object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventArgs e)
        {
            PageHelper.gridVoltageQueryCellStyleInfo(m_themeHandler, sender, e);
        }

        /// <summary>
        /// Service-state cells need only the shared styling; this grid has no row-specific
        /// disabling.
        /// </summary>
        private void gridServiceQueryCellStyleInfo(object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventArgs e)
        {
            PageHelper.gridVoltageQueryCellStyleInfo(m_themeHandler, sender, e);
        }

        /// <summary>
        /// Applies the shared styling first, then disables some cells according to which layer the
        /// row holds. Cells without a column, such as non-field cells, keep just the shared
        /// styling.
        /// </summary>
        private void gridOLVLayerQueryCellStyleInfo(object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventArgs e)
        {
            PageHelper.gridVoltageQueryCellStyleInfo(m_themeHandler, sender, e);
            if (e.Style.TableCellIdentity.Column == null) return;

            GridGroupingControl sourceTable = sender as GridGroupingControl;

            // Get the highlighted row
            int h_row_index = e.TableCellIdentity.RowIndex;
            int h_col_index = e.TableCellIdentity.ColIndex;

            // Maps the grid row index to its display element. ParentRecord is null for rows that
            // are not data records, such as captions or headers, and those are left alone.
            Element e1 = (sourceTable.Table.DisplayElements)[h_row_index];
            Record record = e1.ParentRecord;
            if (record == null) return;

            // The hidden Index column holds the enum value that was written in AddOLVLayerItem, so
            // the cast matches the stored type.
            OLVLayerIndexEnum index = (OLVLayerIndexEnum)record.GetValue("Index");
            // For the grounding symbol and the three annotation layers, only Show stays editable;
            // Trans., Zoom and Print are disabled and shaded gray. For example, on the Bus Result
            // row the Zoom cell is disabled, but Show is not.
            if (index == OLVLayerIndexEnum.GroundingSymbol || index == OLVLayerIndexEnum.AnnotationResultBus ||
                index == OLVLayerIndexEnum.AnnotationResultFlow || index == OLVLayerIndexEnum.AnnotationInfo)
            {
                if (e.Style.TableCellIdentity.Column.Name == "Trans." || e.Style.TableCellIdentity.Column.Name == "Zoom"
                    || e.Style.TableCellIdentity.Column.Name == "Print")
                {
                    PageHelper.DisableCell(e.Style, Color.LightGray);
                    return;
                }
            }
            else if (index == OLVLayerIndexEnum.OLEObject || index == OLVLayerIndexEnum.TextboxPolyline)
            {
                if (e.Style.TableCellIdentity.Column.Name == "Trans.")
                {
                    PageHelper.DisableCell(e.Style, Color.LightGray);
                    return;
                }
            }
            else if (index == OLVLayerIndexEnum.GridLine)
            {
                if (e.Style.TableCellIdentity.Column.Name == "Show")
                {
                    return;
                }
            }
            else if (index == OLVLayerIndexEnum.Datablock || index == OLVLayerIndexEnum.DatablockConnector ||
                index == OLVLayerIndexEnum.Tooltip || index == OLVLayerIndexEnum.TooltipConnector)
            {
                if (e.Style.TableCellIdentity.Column.Name == "Show")
                {
                    PageHelper.DisableCell(e.Style, e.Style.BackColor);
                    return;
                }
            }
        }

        /// <summary>
        /// Creates a row holding only the label and the enum key. Show, Trans., Zoom, Print and
        /// Dirty start empty until LoadOLVLayerDataSet fills them.
        /// </summary>
        private void AddOLVLayerItem(DataTable dtTable, OLVLayerIndexEnum index)
        {
            DataRow row = dtTable.NewRow();
            row["Layer"] = GetOLVLayerName(index);
            row["Index"] = index;
            dtTable.Rows.Add(row);
        }

        /// <summary>
        /// Creates a symbol row with only the label and the key set; the data cells are filled
        /// later by LoadOLVSymbolDataSet.
        /// </summary>
        private void AddOLVSymbolItem(DataTable dtTable, OLVSymbolIndexEnum index)
        {
            DataRow row = dtTable.NewRow();
            row["OLV Symbol"] = GetOLVSymbolName(index);
            row["Index"] = index;
            dtTable.Rows.Add(row);
        }

        /// <summary>
        /// Creates a service-state row with only the label and the key set; the data cells are
        /// filled later by LoadServiceStateDataSet.
        /// </summary>
        private void AddServiceStateItem(DataTable dtTable, ServiceStateIndexEnum index)
        {
            DataRow row = dtTable.NewRow();
            row["State"] = GetServiceStateName(index);
            row["Index"] = index;
            dtTable.Rows.Add(row);
        }

        /// <summary>
        /// Returns the mapped label, or an empty string when the enum value has no entry, so a row
        /// for an unmapped value shows a blank name.
        /// </summary>
        private string GetOLVLayerName(OLVLayerIndexEnum index)
        {
            if (OLVLayerNames.ContainsKey(index) == true)
            {
                return OLVLayerNames[index];
            }

            return "";
        }

        /// <summary>
        /// Returns the symbol label, or an empty string when the value is not in the dictionary.
        /// </summary>
        private string GetOLVSymbolName(OLVSymbolIndexEnum index)
        {
            if (OLVSymbolNames.ContainsKey(index) == true)
            {
                return OLVSymbolNames[index];
            }

            return "";
        }

        /// <summary>
        /// Returns the state label, or an empty string when the value is not in the dictionary.
        /// </summary>
        private string GetServiceStateName(ServiceStateIndexEnum index)
        {
            if (ServiceStateNames.ContainsKey(index) == true)
            {
                return ServiceStateNames[index];
            }

            return "";
        }

        /// <summary>
        /// Creates a new dictionary on each call. Entries are set through the indexer, so a
        /// repeated key would overwrite the earlier label instead of throwing.
        /// </summary>
        private void BuildOLVLayerNames()
        {
            OLVLayerNames = new Dictionary<OLVLayerIndexEnum, string>();

            OLVLayerNames[OLVLayerIndexEnum.Background] = "Background";
            OLVLayerNames[OLVLayerIndexEnum.Legend] = "Legend";
            OLVLayerNames[OLVLayerIndexEnum.Border] = "Border";
            OLVLayerNames[OLVLayerIndexEnum.OLEObject] = "OLE Object";
            OLVLayerNames[OLVLayerIndexEnum.GroundGrid] = "Ground Grid";
            OLVLayerNames[OLVLayerIndexEnum.GroundingSymbol] = "Grounding Symbol";
            OLVLayerNames[OLVLayerIndexEnum.ComoisitePicture] = "Composite Picture";
            OLVLayerNames[OLVLayerIndexEnum.TextboxPolyline] = "Textbox/Polyline";
            OLVLayerNames[OLVLayerIndexEnum.Hyperlink] = "Hyperlink";
            OLVLayerNames[OLVLayerIndexEnum.Taglink] = "Taglink";
            OLVLayerNames[OLVLayerIndexEnum.AnnotationInfo] = "Info Annotation";
            OLVLayerNames[OLVLayerIndexEnum.AnnotationResultFlow] = "Flow Result";
            OLVLayerNames[OLVLayerIndexEnum.AnnotationResultBus] = "Bus Result";
            OLVLayerNames[OLVLayerIndexEnum.Datablock] = "Datablock";
            OLVLayerNames[OLVLayerIndexEnum.DatablockConnector] = "Datablock Connector";
            OLVLayerNames[OLVLayerIndexEnum.Tooltip] = "Datablock Tooltip";
            OLVLayerNames[OLVLayerIndexEnum.TooltipConnector] = "Tooltip Connector";
            OLVLayerNames[OLVLayerIndexEnum.GridLine] = "OLV Grid";
        }

        /// <summary>
        /// Labels for the ten symbol rows, one per value added in InitializeOLVSymbolNames.
        /// </summary>
        private void BuildOLVSymbolNames()
        {
            OLVSymbolNames = new Dictionary<OLVSymbolIndexEnum, string>();

            OLVSymbolNames[OLVSymbolIndexEnum.Source] = "Source";
            OLVSymbolNames[OLVSymbolIndexEnum.Load] = "Load";
            OLVSymbolNames[OLVSymbolIndexEnum.Transformer] = "Transformer";
            OLVSymbolNames[OLVSymbolIndexEnum.CableLine] = "Cable/Line/Impedance";
            OLVSymbolNames[OLVSymbolIndexEnum.Composite] = "Composite";
            OLVSymbolNames[OLVSymbolIndexEnum.ACDCElement] = "AC/DC Element";
            OLVSymbolNames[OLVSymbolIndexEnum.ProtectiveDevice] = "Protective Device";
            OLVSymbolNames[OLVSymbolIndexEnum.Relay] = "Relay";
            OLVSymbolNames[OLVSymbolIndexEnum.CTPT] = "CT/PT";
            OLVSymbolNames[OLVSymbolIndexEnum.Meter] = "Meter";
        }

        /// <summary>
        /// Labels for the ten service-state rows, one per value added in
        /// InitializeServiceStateNames.
        /// </summary>
        private void BuildServiceStateNames()
        {
            ServiceStateNames = new Dictionary<ServiceStateIndexEnum, string>();

            ServiceStateNames[ServiceStateIndexEnum.AsBuild] = "As Built";
            ServiceStateNames[ServiceStateIndexEnum.New] = "New";
            ServiceStateNames[ServiceStateIndexEnum.Future] = "Future";
            ServiceStateNames[ServiceStateIndexEnum.Moved] = "Moved";
            ServiceStateNames[ServiceStateIndexEnum.Modified] = "Modified";
            ServiceStateNames[ServiceStateIndexEnum.Removed] = "Removed";
            ServiceStateNames[ServiceStateIndexEnum.Warehouse] = "Warehouse";
            ServiceStateNames[ServiceStateIndexEnum.Abandoned] = "Abandoned";
            ServiceStateNames[ServiceStateIndexEnum.RepairShop] = "Repair Shop";
            ServiceStateNames[ServiceStateIndexEnum.Other] = "Other";
        }

        /// <summary>
        /// Linear search of the stored layer list for the first entry with this Index. It returns
        /// null when nothing has been loaded or no entry matches; for duplicate indexes, the first
        /// one wins.
        /// </summary>
        private OLVLayer GetData(OLVLayerIndexEnum index)
        {
            if (m_OLVLayerList != null)
            {
                foreach (OLVLayer parameter in m_OLVLayerList)
                {
                    if (parameter.Index == index) return parameter;
                }
            }
            return null;
        }

        /// <summary>
        /// Same first-match search over the stored symbol list, returning null when it is not
        /// loaded or has no match.
        /// </summary>
        private OLVSymbol GetData(OLVSymbolIndexEnum index)
        {
            if (m_OLVSymbolList != null)
            {
                foreach (OLVSymbol parameter in m_OLVSymbolList)
                {
                    if (parameter.Index == index) return parameter;
                }
            }
            return null;
        }

        /// <summary>
        /// Same first-match search over the stored service-state list, returning null when it is
        /// not loaded or has no match.
        /// </summary>
        private ServiceState GetData(ServiceStateIndexEnum index)
        {
            if (m_ServiceStateList != null)
            {
                foreach (ServiceState parameter in m_ServiceStateList)
                {
                    if (parameter.Index == index) return parameter;
                }
            }
            return null;
        }

        internal void LoadOLVLayerDataSet(OLVLayerList dataList)
        {
            // Wraps the given list in a new OLVLayerList held by this page. If that list is empty,
            // it is filled with defaults, so the grid still gets values on first use.
            m_OLVLayerList = new OLVLayerList(dataList);
            if (m_OLVLayerList.Count == 0)
            {
                m_OLVLayerList.FillByDefault();
            }

            // Requires Initialize to have bound the table already. Each row is matched to a list
            // entry through its hidden Index. A row with no match keeps its current cells, which
            // are still empty on the first load.
            DataTable resultsTable = gridGroupingOLVLayers.DataSource as DataTable;
            for (int i = 0; i < resultsTable.Rows.Count; i++)
            {
                DataRow row = resultsTable.Rows[i];
                OLVLayer data = GetData((OLVLayerIndexEnum)row["Index"]);
                if (data != null)
                {
                    row["Show"] = data.Show;
                    row["Trans."] = data.Transparency;
                    row["Print"] = data.Print;
                    row["Zoom"] = data.ZoomLevel;
                }
            }

            // Repaints the grid so the copied values show without waiting for user input.
            gridGroupingOLVLayers.Refresh();
        }

        internal void LoadOLVSymbolDataSet(OLVSymbolList dataList)
        {
            // Stores a new symbol list built from the argument, and falls back to FillByDefault
            // when it is empty.
            m_OLVSymbolList = new OLVSymbolList(dataList);
            if (m_OLVSymbolList.Count == 0)
            {
                m_OLVSymbolList.FillByDefault();
            }

            DataTable resultsTable = gridGroupingOLVSymbols.DataSource as DataTable;
            for (int i = 0; i < resultsTable.Rows.Count; i++)
            {
                DataRow row = resultsTable.Rows[i];
                OLVSymbol data = GetData((OLVSymbolIndexEnum)row["Index"]);
                if (data != null)
                {
                    // The grid's Show column is loaded from the entry's Apply property;
                    // GetOLVSymbolDataSet writes it back the same way.
                    row["Show"] = data.Apply;
                    row["Print"] = data.Print;
                    row["Zoom"] = data.ZoomLevel;
                }
            }

            gridGroupingOLVSymbols.Refresh();
        }

        internal void LoadServiceStateDataSet(ServiceStateList dataList)
        {
            // Stores a new service-state list built from the argument, and falls back to
            // FillByDefault when it is empty.
            m_ServiceStateList = new ServiceStateList(dataList);
            if (m_ServiceStateList.Count == 0)
            {
                m_ServiceStateList.FillByDefault();
            }

            // Copies Apply, transparency and Print into each row whose Index matches an entry; no
            // zoom is stored for service states.
            DataTable resultsTable = gridGroupingServiceStates.DataSource as DataTable;
            for (int i = 0; i < resultsTable.Rows.Count; i++)
            {
                DataRow row = resultsTable.Rows[i];
                ServiceState data = GetData((ServiceStateIndexEnum)row["Index"]);
                if (data != null)
                {
                    row["Apply"] = data.Apply;
                    row["Trans."] = data.Transparency;
                    row["Print"] = data.Print;
                }
            }

            gridGroupingServiceStates.Refresh();
        }

        /// <summary>
        /// Writes the current grid values onto the matching entries of m_OLVLayerList and returns
        /// that list itself, not a copy. Before LoadOLVLayerDataSet has run, no entries match and
        /// null is returned.
        /// </summary>
        internal OLVLayerList GetOLVLayerDataSet()
        {
            DataTable resultsTable = gridGroupingOLVLayers.DataSource as DataTable;
            for (int i = 0; i < resultsTable.Rows.Count; i++)
            {
                DataRow row = resultsTable.Rows[i];
                OLVLayer data = GetData((OLVLayerIndexEnum)row["Index"]);
                if (data != null)
                {
                    data.Show = (bool)row["Show"];
                    // The direct casts assume every cell of a matched row holds a value, which
                    // LoadOLVLayerDataSet supplies for each row it matched.
                    data.Transparency = (float)row["Trans."];
                    data.Print = (bool)row["Print"];
                    data.ZoomLevel = (int)row["Zoom"];
                }
            }

            return m_OLVLayerList;
        }

        /// <summary>
        /// Moves Show back to Apply and copies Print and Zoom onto the stored symbol entries, then
        /// returns the page's own list.
        /// </summary>
        internal OLVSymbolList GetOLVSymbolDataSet()
        {
            DataTable resultsTable = gridGroupingOLVSymbols.DataSource as DataTable;
            for (int i = 0; i < resultsTable.Rows.Count; i++)
            {
                DataRow row = resultsTable.Rows[i];
                OLVSymbol data = GetData((OLVSymbolIndexEnum)row["Index"]);
                if (data != null)
                {
                    data.Apply = (bool)row["Show"];
                    data.Print = (bool)row["Print"];
                    data.ZoomLevel = (int)row["Zoom"];
                }
            }

            return m_OLVSymbolList;
        }

        /// <summary>
        /// Copies Apply, transparency and Print from each row onto its matching service-state
        /// entry, and returns the stored list that the Load call created.
        /// </summary>
        internal ServiceStateList GetServiceStateDataSet()
        {
            DataTable resultsTable = gridGroupingServiceStates.DataSource as DataTable;
            for (int i = 0; i < resultsTable.Rows.Count; i++)
            {
                DataRow row = resultsTable.Rows[i];
                ServiceState data = GetData((ServiceStateIndexEnum)row["Index"]);
                if (data != null)
                {
                    data.Apply = (bool)row["Apply"];
                    data.Transparency = (float)row["Trans."];
                    data.Print = (bool)row["Print"];
                }
            }

            return m_ServiceStateList;
        }

        #region Windows Designer Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only during an explicit Dispose; the base
            // call then disposes the child controls, including the three grids.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxLayer = new System.Windows.Forms.GroupBox();
            this.gridGroupingOLVLayers = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.groupBoxSymbols = new System.Windows.Forms.GroupBox();
            this.gridGroupingOLVSymbols = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.groupBoxServiceStates = new System.Windows.Forms.GroupBox();
            this.gridGroupingServiceStates = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.groupBoxLayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingOLVLayers)).BeginInit();
            this.groupBoxSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingOLVSymbols)).BeginInit();
            this.groupBoxServiceStates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingServiceStates)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxLayer
            // 
            this.groupBoxLayer.Controls.Add(this.gridGroupingOLVLayers);
            this.groupBoxLayer.Location = new System.Drawing.Point(12, 10);
            this.groupBoxLayer.Name = "groupBoxLayer";
            this.groupBoxLayer.Size = new System.Drawing.Size(322, 542);
            this.groupBoxLayer.TabIndex = 14;
            this.groupBoxLayer.TabStop = false;
            this.groupBoxLayer.Text = "Layers";
            // 
            // gridGroupingOLVLayers
            // 
            this.gridGroupingOLVLayers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.gridGroupingOLVLayers.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingOLVLayers.FreezeCaption = false;
            this.gridGroupingOLVLayers.Location = new System.Drawing.Point(3, 18);
            this.gridGroupingOLVLayers.Name = "gridGroupingOLVLayers";
            this.gridGroupingOLVLayers.Size = new System.Drawing.Size(315, 517);
            this.gridGroupingOLVLayers.TabIndex = 11;
            this.gridGroupingOLVLayers.Text = "gridGroupingOLVLayers";
            this.gridGroupingOLVLayers.VersionInfo = "6.303.0.6";
            // 
            // groupBoxSymbols
            // 
            this.groupBoxSymbols.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBoxSymbols.Controls.Add(this.gridGroupingOLVSymbols);
            this.groupBoxSymbols.Location = new System.Drawing.Point(340, 10);
            this.groupBoxSymbols.Name = "groupBoxSymbols";
            this.groupBoxSymbols.Size = new System.Drawing.Size(282, 270);
            this.groupBoxSymbols.TabIndex = 15;
            this.groupBoxSymbols.TabStop = false;
            this.groupBoxSymbols.Text = "Element Symbols";
            // 
            // gridGroupingOLVSymbols
            // 
            this.gridGroupingOLVSymbols.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGroupingOLVSymbols.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingOLVSymbols.FreezeCaption = false;
            this.gridGroupingOLVSymbols.Location = new System.Drawing.Point(0, 18);
            this.gridGroupingOLVSymbols.Name = "gridGroupingOLVSymbols";
            this.gridGroupingOLVSymbols.Size = new System.Drawing.Size(276, 248);
            this.gridGroupingOLVSymbols.TabIndex = 11;
            this.gridGroupingOLVSymbols.Text = "gridGroupingOLVSymbols";
            this.gridGroupingOLVSymbols.VersionInfo = "6.303.0.6";
            // 
            // groupBoxServiceStates
            // 
            this.groupBoxServiceStates.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBoxServiceStates.Controls.Add(this.gridGroupingServiceStates);
            this.groupBoxServiceStates.Location = new System.Drawing.Point(340, 282);
            this.groupBoxServiceStates.Name = "groupBoxServiceStates";
            this.groupBoxServiceStates.Size = new System.Drawing.Size(282, 270);
            this.groupBoxServiceStates.TabIndex = 16;
            this.groupBoxServiceStates.TabStop = false;
            this.groupBoxServiceStates.Text = "State";
            // 
            // gridGroupingServiceStates
            // 
            this.gridGroupingServiceStates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGroupingServiceStates.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingServiceStates.FreezeCaption = false;
            this.gridGroupingServiceStates.Location = new System.Drawing.Point(0, 15);
            this.gridGroupingServiceStates.Name = "gridGroupingServiceStates";
            this.gridGroupingServiceStates.Size = new System.Drawing.Size(276, 248);
            this.gridGroupingServiceStates.TabIndex = 11;
            this.gridGroupingServiceStates.Text = "gridGroupingServiceStates";
            this.gridGroupingServiceStates.VersionInfo = "6.303.0.6";
            // 
            // PageOLVLayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.groupBoxServiceStates);
            this.Controls.Add(this.groupBoxSymbols);
            this.Controls.Add(this.groupBoxLayer);
            this.Name = "PageOLVLayer";
            this.Size = new System.Drawing.Size(640, 560);
            this.groupBoxLayer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingOLVLayers)).EndInit();
            this.groupBoxSymbols.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingOLVSymbols)).EndInit();
            this.groupBoxServiceStates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingServiceStates)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

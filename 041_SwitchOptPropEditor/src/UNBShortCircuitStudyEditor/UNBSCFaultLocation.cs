/*
 * Builds and runs a grid that lists candidate fault locations for a short-circuit study, with a
 * different column layout for each fault case. The constructor only sets scroll bars and clears
 * the modified flag, so Initialize must run before the grid or its header filter can be used.
 * Initialize reads the fault-type bit flags once, builds a DataTable inside a DataSet, and points
 * a BindingSource at it. It then creates matching grid columns bound by column name and installs
 * Bus/Feeder or Branch/Feeder category lists on the Line ID header filter. A single modified flag
 * is set by the cell-changed handler and read or reset through the two IsModified overloads.
 */
namespace UNBShortCircuitStudyEditor
{
    /// <summary>
    /// Grid control whose columns are chosen at run time from the fault-type flags passed to
    /// Initialize, on top of the filtering grid base class.
    /// </summary>
    public class UNBSCFaultLocation : MelraTo.FaultDataGridView
    {

        // Data
        public System.Data.DataSet m_dataSet = null;
        /// <summary>
        /// Table holding one row per fault location; its columns depend on the flags given to
        /// Initialize, and it is null until then.
        /// </summary>
        public System.Data.DataTable m_dataTable = null;
        /// <summary>
        /// Sits between the DataSet and the grid; its DataMember names the table, so rows reach the
        /// grid through it.
        /// </summary>
        public System.Windows.Forms.BindingSource m_bindingSource = null;
        /// <summary>
        /// Binding context created per Initialize call and given to the grid, so the grid's
        /// currency tracking does not come from a parent form.
        /// </summary>
        public System.Windows.Forms.BindingContext m_BindContext = null;
        /// <summary>
        /// Owns the BindingSource, which is created with this container, so disposing the container
        /// also disposes it.
        /// </summary>
        public System.ComponentModel.IContainer m_Components = null;

        // Fault type flags
        private const int SC_FAULT_LOCATION_ELEM_TYPE_NODE = 1;
        /// <summary>
        /// The flags are bits that combine, e.g. 4 | 1 = 5 for a simultaneous fault at a node. The
        /// code tests the node bit before the branch bit, so if both are set the node layout is
        /// used.
        /// </summary>
        private const int SC_FAULT_LOCATION_ELEM_TYPE_BRANCH = 2;
        /// <summary>
        /// When this bit is clear, the layout built is the successive one, which has no editable
        /// fault-type column.
        /// </summary>
        private const int SC_FAULT_TYPE_SIMULTANEOUS = 4;

        #region Construction and Initialization
        /// <summary>
        /// Only light setup happens here; the columns, data objects and bindings are created in
        /// Initialize.
        /// </summary>
        public UNBSCFaultLocation()
        {
            try
            {

                // Intialize member variables
                m_bIsModfied = false;

                // Setup the datagrid
                ScrollBars = System.Windows.Forms.ScrollBars.Both;
            }
            catch
            {
                // If setup throws, the partly built control releases its resources before the
                // exception is passed on to the caller.
                Dispose(true);
                throw;
            }
        }

        /// <summary>Initializes this control with colmn definitions and data.</summary>
        /// <param name="faultType">Fault type flags that select the columns.</param>
        ///
        public bool Initialize(int faultType)
        {
            // The flags are kept in a field, but every branch below tests the parameter itself.
            m_faultType = faultType;

            // Initialize components
            m_Components = new System.ComponentModel.Container();
            // Every call replaces the data objects and binding objects with new instances and does
            // not dispose the earlier ones.
            m_BindContext = new System.Windows.Forms.BindingContext();
            m_dataSet = new System.Data.DataSet();
            m_bindingSource = new System.Windows.Forms.BindingSource(m_Components);
            m_dataTable = new System.Data.DataTable();

            // The grid, DataSet, BindingSource and DataTable all enter batch initialization here,
            // and their EndInit calls near the end of the method close it again.
            BeginInit();
            m_dataSet.BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_bindingSource).BeginInit();
            m_dataTable.BeginInit();

            // ****** Data Initialization section ******

            // Table column definitions

            System.Data.DataColumn colDataActive = new System.Data.DataColumn();
            colDataActive.Caption = "Active";
            colDataActive.ColumnName = "ACTIVE";
            colDataActive.DataType = typeof(System.Boolean);

            // The column names given here are the keys the grid columns bind to through
            // DataPropertyName, so renaming one breaks its grid binding.
            System.Data.DataColumn colDataLineId = new System.Data.DataColumn();
            colDataLineId.Caption = "Line ID";
            colDataLineId.ColumnName = "ID";
            colDataLineId.DataType = typeof(System.String);

            System.Data.DataColumn colDataPhase = new System.Data.DataColumn();
            colDataPhase.Caption = "Phase";
            colDataPhase.ColumnName = "PHASE";
            colDataPhase.DataType = typeof(System.Int32);

            System.Data.DataColumn colDataBaseKv = new System.Data.DataColumn();
            colDataBaseKv.Caption = "Base kV";
            colDataBaseKv.ColumnName = "KV";
            colDataBaseKv.DataType = typeof(System.String);


            System.Data.DataColumn colDataIntArea = new System.Data.DataColumn();
            colDataIntArea.Caption = "Area";
            colDataIntArea.ColumnName = "AREA";
            colDataIntArea.DataType = typeof(System.Int32);

            System.Data.DataColumn colDataIntZone = new System.Data.DataColumn();
            colDataIntZone.Caption = "Zone";
            colDataIntZone.ColumnName = "ZONE";
            colDataIntZone.DataType = typeof(System.Int32);

            System.Data.DataColumn colDataIntRegion = new System.Data.DataColumn();
            colDataIntRegion.Caption = "Region";
            colDataIntRegion.ColumnName = "REGION";
            colDataIntRegion.DataType = typeof(System.Int32);

            System.Data.DataColumn colDataGID = new System.Data.DataColumn();
            colDataGID.Caption = "GID";
            colDataGID.ColumnName = "GID";
            colDataGID.DataType = typeof(System.UInt64);

            System.Data.DataColumn colDataIID = new System.Data.DataColumn();
            colDataIID.Caption = "IID";
            colDataIID.ColumnName = "IID";
            colDataIID.DataType = typeof(System.UInt64);

            System.Data.DataColumn colDataNode = new System.Data.DataColumn();
            colDataNode.Caption = "Type";
            colDataNode.ColumnName = "TYPE";
            colDataNode.DataType = typeof(System.String);

            // In the node layouts the caption reads "Subs/Feeders", although the column name stays
            // SUBSTATION.
            System.Data.DataColumn colDataSubstation = new System.Data.DataColumn();
            colDataSubstation.Caption = "Subs/Feeders";
            colDataSubstation.ColumnName = "SUBSTATION";
            colDataSubstation.DataType = typeof(System.String);

            // For series fault
            System.Data.DataColumn colDataFeeder = new System.Data.DataColumn();
            // Used only in the branch layouts, together with the Open Position column below it.
            colDataFeeder.Caption = "Feeder";
            colDataFeeder.ColumnName = "FEEDER";
            colDataFeeder.DataType = typeof(System.String);

            System.Data.DataColumn colDataPosition = new System.Data.DataColumn();
            colDataPosition.Caption = "Open Position";
            colDataPosition.ColumnName = "POSITION";
            colDataPosition.DataType = typeof(System.String);

            // The two fault-type columns share the caption "Fault Type" but have different names,
            // and only the simultaneous layouts include one of them.
            System.Data.DataColumn colDataFaultPhaseShunt = new System.Data.DataColumn();
            colDataFaultPhaseShunt.Caption = "Fault Type";
            colDataFaultPhaseShunt.ColumnName = "ShuntFault";
            colDataFaultPhaseShunt.DataType = typeof(System.String);
            
            System.Data.DataColumn colDataFaultPhaseSeries = new System.Data.DataColumn();
            colDataFaultPhaseSeries.Caption = "Fault Type";
            colDataFaultPhaseSeries.ColumnName = "SeriesFault";
            colDataFaultPhaseSeries.DataType = typeof(System.String);


            // Assign the column definitions to the columns
            if ((faultType & SC_FAULT_TYPE_SIMULTANEOUS) != 0)
            {
                // Simultaneous node layout: 12 columns. Compared with the successive node layout,
                // it adds ShuntFault right after SUBSTATION.
                if ((faultType & SC_FAULT_LOCATION_ELEM_TYPE_NODE) != 0)
                {
                    // Shunt simutaneous fault type
                    System.Data.DataColumn[] colArray = new System.Data.DataColumn[]{
			    	colDataActive, colDataLineId, colDataPhase, colDataBaseKv, colDataNode, colDataSubstation, colDataFaultPhaseShunt,
                    colDataIntArea, colDataIntZone, colDataIntRegion,colDataGID,colDataIID};
                    // AddRange keeps the array order, so the table's column order is the order
                    // listed above.
                    m_dataTable.Columns.AddRange(colArray);
                }
                else if ((faultType & SC_FAULT_LOCATION_ELEM_TYPE_BRANCH) != 0)
                {
                    // Series simutaneous fault type
                    System.Data.DataColumn[] colArray = new System.Data.DataColumn[]{
			    	colDataActive, colDataLineId, colDataPhase, colDataBaseKv,  colDataFeeder, 
                    colDataPosition,colDataFaultPhaseSeries,colDataIntArea, colDataIntZone, colDataIntRegion,
                    colDataGID, colDataIID};
                    m_dataTable.Columns.AddRange(colArray);
                }
            }
            else
            {
                // Successive layouts leave out both fault-type columns, so flags 1 give 11 table
                // columns and flags 5 give 12.
                if ((faultType & SC_FAULT_LOCATION_ELEM_TYPE_NODE) != 0)
                {
                    // Shunt Successive
                    System.Data.DataColumn[] colArray = new System.Data.DataColumn[]{
			    	colDataActive, colDataLineId, colDataPhase, colDataBaseKv, colDataNode, colDataSubstation,
                    colDataIntArea, colDataIntZone, colDataIntRegion,colDataGID,colDataIID};
                    m_dataTable.Columns.AddRange(colArray);
                }
                else if ((faultType & SC_FAULT_LOCATION_ELEM_TYPE_BRANCH) != 0)
                {
                    // Series Successive
                    System.Data.DataColumn[] colArray = new System.Data.DataColumn[]{
			    	colDataActive, colDataLineId, colDataPhase, colDataBaseKv,  colDataFeeder,colDataPosition, 
                    colDataIntArea, colDataIntZone, colDataIntRegion,colDataGID,colDataIID  };
                    m_dataTable.Columns.AddRange(colArray);
                }
            }

            // DataMember below refers to the table by this name, so the two have to stay the same.
            m_dataTable.TableName = "ResultTable";
            m_dataSet.DataSetName = "RelayDataSet";

            // Assign the Table definition to the Datatable
            System.Data.DataTable[] tabList = { m_dataTable };
            // The table must belong to the DataSet before the BindingSource resolves DataMember
            // against that DataSet.
            m_dataSet.Tables.AddRange(tabList);

            // Bind the Datatable to the DataGrid
            m_bindingSource.DataSource = m_dataSet;
            // With the DataSet as source and the table name as member, the grid shows the rows of
            // ResultTable.
            m_bindingSource.DataMember = m_dataTable.TableName;

            // ****** Data Grid Initialization section ******

            // Data grid column definition
            System.Windows.Forms.DataGridViewCellStyle cellStyleCenter = new System.Windows.Forms.DataGridViewCellStyle();
            // This one style object is shared as DefaultCellStyle by all the columns built below,
            // so a change to it affects every one of them.
            cellStyleCenter.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // Switch Active column
            m_colActive = new MelraTo.ExDataGridViewCheckBoxColumnFault();
            // The grid column binds to the data column by its name, while the grid column's own
            // Name adds "_Grid", for example ACTIVE becomes ACTIVE_Grid.
            m_colActive.DataPropertyName = colDataActive.ColumnName;
            // Active and Line ID are frozen, so they stay in view when the grid scrolls sideways.
            m_colActive.Frozen = true;
            m_colActive.HeaderText = colDataActive.Caption;
            m_colActive.Name = (colDataActive.ColumnName + "_Grid");
            m_colActive.DefaultCellStyle = cellStyleCenter;
            m_colActive.Width = 60;

            // Line ID's header cell is where the category filter is installed later, and
            // SetCategoryType and GetCategoryType read and write that same header cell.
            m_colLineId = new MelraTo.ExDataGridViewTextBoxColumnFault();
            m_colLineId.DataPropertyName = colDataLineId.ColumnName;
            m_colLineId.Frozen = true;
            m_colLineId.HeaderText = colDataLineId.Caption;
            m_colLineId.Name = (colDataLineId.ColumnName + "_Grid");
            // Most text columns are read-only. In these layouts, only the Active check box and the
            // fault-type combo boxes accept edits.
            m_colLineId.ReadOnly = true;
            m_colLineId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            m_colLineId.DefaultCellStyle = cellStyleCenter;
            m_colLineId.Width = 100;

            m_colPhase = new MelraTo.ExDataGridViewTextBoxColumnFault();
            m_colPhase.DataPropertyName = colDataPhase.ColumnName;
            m_colPhase.HeaderText = colDataPhase.Caption;
            m_colPhase.Name = (colDataPhase.ColumnName + "_Grid");
            m_colPhase.ReadOnly = true;
            m_colPhase.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            m_colPhase.DefaultCellStyle = cellStyleCenter;
            m_colPhase.Width = 60;

            m_colBasekV = new MelraTo.ExDataGridViewTextBoxColumnFault();
            m_colBasekV.DataPropertyName = colDataBaseKv.ColumnName;
            m_colBasekV.HeaderText = colDataBaseKv.Caption;
            m_colBasekV.Name = (colDataBaseKv.ColumnName + "_Grid");
            m_colBasekV.ReadOnly = true;
            m_colBasekV.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            m_colBasekV.DefaultCellStyle = cellStyleCenter;
            m_colBasekV.Width = 70;

            // These grid columns are created only for the element type selected by the flags. The
            // columns for the other type stay null.
            if ((faultType & SC_FAULT_LOCATION_ELEM_TYPE_NODE) != 0)
            {
                m_colNode = new MelraTo.ExDataGridViewTextBoxColumnFault();
                m_colNode.DataPropertyName = colDataNode.ColumnName;
                m_colNode.HeaderText = colDataNode.Caption;
                m_colNode.Name = (colDataNode.ColumnName + "_Grid");
                m_colNode.ReadOnly = true;
                m_colNode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
                m_colNode.DefaultCellStyle = cellStyleCenter;
                m_colNode.Width = 60;

                m_colSubStation = new MelraTo.ExDataGridViewTextBoxColumnFault();
                m_colSubStation.DataPropertyName = colDataSubstation.ColumnName;
                m_colSubStation.HeaderText = colDataSubstation.Caption;
                m_colSubStation.Name = (colDataSubstation.ColumnName + "_Grid");
                m_colSubStation.ReadOnly = true;
                m_colSubStation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
                m_colSubStation.DefaultCellStyle = cellStyleCenter;
                m_colSubStation.Width = 150;

                // An editable drop-down column for the shunt fault type, bound to the ShuntFault
                // data column. Only the simultaneous node layout adds it to the grid.
                m_colShuntFaultType = new MelraTo.ExDataGridViewComboBoxColumn();
                m_colShuntFaultType.DataPropertyName = colDataFaultPhaseShunt.ColumnName;
                m_colShuntFaultType.HeaderText = colDataFaultPhaseShunt.Caption;
                m_colShuntFaultType.Name = (colDataFaultPhaseShunt.ColumnName + "_Grid");
                m_colShuntFaultType.ReadOnly = false;
                m_colShuntFaultType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
                m_colShuntFaultType.DefaultCellStyle = cellStyleCenter;
                m_colShuntFaultType.ValueType = System.Type.GetType("System.String");
                m_colShuntFaultType.Width = 80;
            }
            else if ((faultType & SC_FAULT_LOCATION_ELEM_TYPE_BRANCH) != 0)
            {
                m_colFeeder = new MelraTo.ExDataGridViewTextBoxColumnFault();
                m_colFeeder.DataPropertyName = colDataFeeder.ColumnName;
                m_colFeeder.HeaderText = colDataFeeder.Caption;
                m_colFeeder.Name = (colDataFeeder.ColumnName + "_Grid");
                m_colFeeder.ReadOnly = true;
                m_colFeeder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
                m_colFeeder.DefaultCellStyle = cellStyleCenter;
                m_colFeeder.Width = 150;

                m_colPosition = new MelraTo.ExDataGridViewTextBoxColumnFault();
                m_colPosition.DataPropertyName = colDataPosition.ColumnName;
                m_colPosition.HeaderText = colDataPosition.Caption;
                m_colPosition.Name = (colDataPosition.ColumnName + "_Grid");
                m_colPosition.ReadOnly = true;
                m_colPosition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
                m_colPosition.DefaultCellStyle = cellStyleCenter;
                m_colPosition.Width = 80;

                // Series counterpart of the shunt combo above; it binds to SeriesFault and goes
                // into the grid only in the simultaneous branch layout.
                m_colSeriesFaultType = new MelraTo.ExDataGridViewComboBoxColumn();
                m_colSeriesFaultType.DataPropertyName = colDataFaultPhaseSeries.ColumnName;
                m_colSeriesFaultType.HeaderText = colDataFaultPhaseSeries.Caption;
                m_colSeriesFaultType.Name = (colDataFaultPhaseSeries.ColumnName + "_Grid");
                m_colSeriesFaultType.ReadOnly = false;
                m_colSeriesFaultType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
                m_colSeriesFaultType.DefaultCellStyle = cellStyleCenter;
                m_colSeriesFaultType.Width = 80;
            }

            m_colArea = new MelraTo.ExDataGridViewTextBoxColumnFault();
            m_colArea.DataPropertyName = colDataIntArea.ColumnName;
            m_colArea.HeaderText = colDataIntArea.Caption;
            m_colArea.Name = (colDataIntArea.ColumnName + "_Grid");
            m_colArea.ReadOnly = true;
            m_colArea.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            m_colArea.DefaultCellStyle = cellStyleCenter;
            m_colArea.Width = 50;

            m_colZone = new MelraTo.ExDataGridViewTextBoxColumnFault();
            m_colZone.DataPropertyName = colDataIntZone.ColumnName;
            m_colZone.HeaderText = colDataIntZone.Caption;
            m_colZone.Name = (colDataIntZone.ColumnName + "_Grid");
            m_colZone.ReadOnly = true;
            m_colZone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            m_colZone.DefaultCellStyle = cellStyleCenter;
            m_colZone.Width = 50;

            m_colRegion = new MelraTo.ExDataGridViewTextBoxColumnFault();
            m_colRegion.DataPropertyName = colDataIntRegion.ColumnName;
            m_colRegion.HeaderText = colDataIntRegion.Caption;
            m_colRegion.Name = (colDataIntRegion.ColumnName + "_Grid");
            m_colRegion.ReadOnly = true;
            m_colRegion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            m_colRegion.DefaultCellStyle = cellStyleCenter;
            m_colRegion.Width = 50;

            // GID and IID are kept in the grid as hidden columns, so rows can carry their numeric
            // keys without showing them.
            m_colGID = new MelraTo.ExDataGridViewTextBoxColumnFault();
            m_colGID.DataPropertyName = colDataGID.ColumnName;
            m_colGID.HeaderText = colDataIntRegion.Caption;
            m_colGID.Name = (colDataIntRegion.ColumnName + "_Grid");
            m_colGID.ReadOnly = true;
            m_colGID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            m_colGID.DefaultCellStyle = cellStyleCenter;
            m_colGID.Width = 5; // the least width a column takes
            m_colGID.Visible = false;

            m_colIID = new MelraTo.ExDataGridViewTextBoxColumnFault();
            m_colIID.DataPropertyName = colDataIID.ColumnName;
            m_colIID.HeaderText = colDataIID.Caption;
            m_colIID.Name = (colDataIntRegion.ColumnName + "_Grid");
            m_colIID.ReadOnly = true;
            m_colIID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            m_colIID.DefaultCellStyle = cellStyleCenter;
            m_colIID.Width = 5; // the least width a column takes
            m_colIID.Visible = false;

            //
            // Add the columns to the grid
            //
            if ((faultType & SC_FAULT_TYPE_SIMULTANEOUS) != 0)
            {
                // The grid column lists below mirror the table layouts above, in the same order.
                // For example, flags 6 (simultaneous, branch) give Active, Line ID, Phase, Base
                // kV, Feeder, Open Position, the series fault type, Area, Zone, Region, GID and
                // IID.
                if ((faultType & SC_FAULT_LOCATION_ELEM_TYPE_NODE) != 0)
                {
                    // Simulatenous shunt faults
                    System.Windows.Forms.DataGridViewColumn[] colArray = new System.Windows.Forms.DataGridViewColumn[]{
			    	m_colActive, m_colLineId, m_colPhase, m_colBasekV, m_colNode, 
                    m_colSubStation, m_colShuntFaultType,
					 m_colArea, m_colZone, m_colRegion, m_colGID, m_colIID};
                    // The grid columns are added before DataSource is assigned, so binding finds
                    // the columns already in place.
                    Columns.AddRange(colArray);
                    // The cast gives null when the header cell is not the filtering type, and in
                    // that case no category list is set.
                    MelraTo.FaultDataGridViewAutoFilterColumnHeaderCell filterCell
                                = m_colLineId.HeaderCell as MelraTo.FaultDataGridViewAutoFilterColumnHeaderCell;

                    if (filterCell != null)
                    {
                        // Node layouts offer Bus and Feeder as filter categories, while branch
                        // layouts offer Branch and Feeder.
                        string[] categoryList = { "Bus", "Feeder" };
                        filterCell.CategoryItemList = categoryList;
                        filterCell.CategoryFilter = true;
                    }
                }
                else
                {
                    // Simulatenous series faults
                    System.Windows.Forms.DataGridViewColumn[] colArray = new System.Windows.Forms.DataGridViewColumn[]{
			    	m_colActive, m_colLineId, m_colPhase, m_colBasekV, m_colFeeder, m_colPosition,
                    m_colSeriesFaultType,
					 m_colArea, m_colZone, m_colRegion, m_colGID, m_colIID};
                    Columns.AddRange(colArray);
                    MelraTo.FaultDataGridViewAutoFilterColumnHeaderCell filterCell
                                = m_colLineId.HeaderCell as MelraTo.FaultDataGridViewAutoFilterColumnHeaderCell;

                    if (filterCell != null)
                    {
                        string[] categoryList = { "Branch", "Feeder" };
                        filterCell.CategoryItemList = categoryList;
                        filterCell.CategoryFilter = true;
                    }
                }
            }
            else
            {
                // Successive node layout: the same as the simultaneous one, but without the shunt
                // fault-type column.
                if ((faultType & SC_FAULT_LOCATION_ELEM_TYPE_NODE) != 0)
                {
                    System.Windows.Forms.DataGridViewColumn[] colArray = new System.Windows.Forms.DataGridViewColumn[]{
			    	m_colActive, m_colLineId, m_colPhase, m_colBasekV, m_colNode, m_colSubStation,
                    
					 m_colArea, m_colZone, m_colRegion, m_colGID, m_colIID};
                    Columns.AddRange(colArray);
                    MelraTo.FaultDataGridViewAutoFilterColumnHeaderCell filterCell
                                = m_colLineId.HeaderCell as MelraTo.FaultDataGridViewAutoFilterColumnHeaderCell;

                    if (filterCell != null)
                    {
                        string[] categoryList = { "Bus", "Feeder" };
                        filterCell.CategoryItemList = categoryList;
                        filterCell.CategoryFilter = true;
                    }
                }
                else
                {
                    // Successive series faults
                    System.Windows.Forms.DataGridViewColumn[] colArray = new System.Windows.Forms.DataGridViewColumn[]{
			    	m_colActive, m_colLineId, m_colPhase, m_colBasekV, m_colFeeder,m_colPosition,
					 m_colArea, m_colZone, m_colRegion, m_colGID, m_colIID};
                    Columns.AddRange(colArray);
                    MelraTo.FaultDataGridViewAutoFilterColumnHeaderCell filterCell
                                = m_colLineId.HeaderCell as MelraTo.FaultDataGridViewAutoFilterColumnHeaderCell;

                    if (filterCell != null)
                    {
                        string[] categoryList = { "Branch", "Feeder" };
                        filterCell.CategoryItemList = categoryList;
                        filterCell.CategoryFilter = true;
                    }
                }
            }

            // Initialize the filters
            InitializeFilters();

            // Row numbers are not shown, and the row headers are set to a narrow 30-pixel width
            // further down.
            ShowRowNo = false;

            //
            // Arrange the binding and the table
            //
            BindingContext = m_BindContext;
            // The grid binds through the BindingSource and not straight to the table, so its
            // current-row position is tracked by the context assigned just above.
            DataSource = m_bindingSource;
            Name = "DataGrid";
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            // With auto-generation turned off, the grid does not add columns of its own for the
            // table's fields, so hidden or omitted data columns stay out of view.
            AutoGenerateColumns = false;
            MultiSelect = false;
            // Only one row can be selected at a time, picked by clicking its row header.
            SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
            ColumnHeadersHeight = 22;
            RowHeadersWidth = 30;
            // The grid leaves batch mode before the DataSet, the BindingSource and the table do.
            EndInit();

            // Bin the data table to the grids
            m_dataSet.EndInit();
            ((System.ComponentModel.ISupportInitialize)m_bindingSource).EndInit();
            // The table is the last to leave batch initialization. Rows added to it from then on
            // appear in the grid through the BindingSource.
            m_dataTable.EndInit();

            // Always returns true; a failure anywhere above surfaces as an exception and not as
            // false.
            return true;
        }

        /// <summary>
        /// Marks the grid as changed for any cell edit, whichever column it is in. The flag stays
        /// set until IsModified(false) clears it.
        /// </summary>
        public void OnGrid_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            m_bIsModfied = true;
        }

        /// <summary>
        /// Lets the caller reset the flag, for example to false after the data has been saved or
        /// reloaded.
        /// </summary>
        public void IsModified(bool flag)
        {
            m_bIsModfied = flag;
        }

        /// <summary>
        /// Reports whether any cell value has changed since the flag was last cleared.
        /// </summary>
        public bool IsModified()
        {
            return m_bIsModfied;
        }
        #endregion

        #region Cusomizing section
        /// <summary>
        /// Writes the selected category to the Line ID header filter. Initialize must run first,
        /// since m_colLineId is null until then. If the header cell is not a filtering cell, the
        /// call does nothing.
        /// </summary>
        public void SetCategoryType(int type)
        {
            MelraTo.FaultDataGridViewAutoFilterColumnHeaderCell filterCell
            = m_colLineId.HeaderCell as
            MelraTo.FaultDataGridViewAutoFilterColumnHeaderCell;

            if (filterCell != null)
            {
                filterCell.CategoryType = type;
            }
        }

        /// <summary>
        /// Reads back the category from the Line ID header filter, with the same precondition as
        /// SetCategoryType.
        /// </summary>
        public int GetCategoryType()
        {
            // Returns 0 when the header cell is not a filtering cell, so 0 cannot be told apart
            // from a category actually stored as 0.
            int categoryType = 0;
            MelraTo.FaultDataGridViewAutoFilterColumnHeaderCell filterCell
            = m_colLineId.HeaderCell as
            MelraTo.FaultDataGridViewAutoFilterColumnHeaderCell;

            // Only a cell that passed the cast has a CategoryType to read.
            if (filterCell != null)
            {
                categoryType = filterCell.CategoryType;
            }

            return categoryType;
        }

        // Setup the "Active" checkbox column
        protected void SetupActiveColumn(MelraTo.ExDataGridViewCheckBoxColumnFault column)
        {
            // header text
            column.HeaderText = "Active";

            // control name
            column.Name = "ACTIVE";

            // control data type
            column.ValueType = System.Type.GetType("System.String");

            // tooltip text
            column.ToolTipText = column.HeaderText;

            // column alignment
            column.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // column width
            column.Width = 75;

        }

        /// <summary>
        /// Needs an unsafe context. Each pointer must point to a null-terminated UTF-16 string,
        /// which new string(char*) copies up to the terminator.
        /// </summary>
        protected unsafe void SetupTextColumn(MelraTo.ExDataGridViewTextBoxColumnFault column, char* pszHeader, char* pszName, bool bReadOnly)
        {
            // header text
            column.HeaderText = new string(pszHeader);

            // control name
            column.Name = new string(pszName);

            // control type
            column.ValueType = System.Type.GetType("System.String");

            // column alignment
            column.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            // These helper columns use automatic sorting, whereas the columns built in Initialize
            // use programmatic sorting.
            column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;

            // column width
            column.Width = 40;

            // read only
            column.ReadOnly = bReadOnly;
        }

        // Setup the "KV" Combobox column
        protected void SetupElemKVColumn(MelraTo.ExDataGridViewComboBoxColumn column)
        {
            // The drop-down button is drawn only in the current cell; other cells show just their
            // text.
            column.DisplayStyleForCurrentCellOnly = true;

            // Header text 
            column.HeaderText = "kV";

            // Control name
            column.Name = "ELEM_KV";

            // Control data type
            column.ValueType = System.Type.GetType("System.String");

            // Tooltip text
            column.ToolTipText = column.HeaderText;

            // Column alignment
            column.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;

            // Initialize with kV values
            column.Items.Add("1.0");
            // The kV choices are fixed strings, matching the String value type set above.
            column.Items.Add("2.0");
            column.Items.Add("3.0");

            // column width
            column.Width = 50;

        }

        // Setup the "ELEM_ID" Combobox column
        protected void SetupElemIDColumn(MelraTo.ExDataGridViewComboBoxColumn column)
        {
            // Same combo setup as the kV helper, but with different name, items and width.
            column.DisplayStyleForCurrentCellOnly = true;

            // Header text 
            column.HeaderText = "ID";

            // Control name
            column.Name = "ELEM_ID";

            // Control data type
            column.ValueType = System.Type.GetType("System.String");

            // Tooltip text
            column.ToolTipText = column.HeaderText;

            // Column alignment
            column.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;

            // Initialize with element id
            column.Items.Add("Bus1");
            column.Items.Add("Bus2");
            column.Items.Add("Bus3");

            // column width
            column.Width = 75;
        }



        // Setup the "FAULT_TYPE" Combobox column
        protected void SetupFaultTypeColumn(MelraTo.ExDataGridViewComboBoxColumn column)
        {
            // Configures a three-choice combo column named FAULT_TYPE.
            column.DisplayStyleForCurrentCellOnly = true;

            // Header text 
            column.HeaderText = "Type";

            // Control name
            column.Name = "FAULT_TYPE";

            // Control data type
            column.ValueType = System.Type.GetType("System.String");

            // Tooltip text
            column.ToolTipText = column.HeaderText;

            // Column alignment
            column.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;

            // Initialize with fault type
            column.Items.Add("Blank");
            // The stored value is the chosen string itself, not an index into the list.
            column.Items.Add("Short");
            column.Items.Add("Open");
            // column width
            column.Width = 50;
        }

        // Setup the "FAULT_PHASE" Combobox column
        protected void SetupFaultPhaseColumn(MelraTo.ExDataGridViewComboBoxColumn column)
        {
            // Configures a combo column with eleven phase combinations.
            column.DisplayStyleForCurrentCellOnly = true;

            // Header text 
            column.HeaderText = "Phase";

            // Control name
            column.Name = "FAULT_PHASE";

            // Control data type
            column.ValueType = System.Type.GetType("System.String");

            // Tooltip text
            column.ToolTipText = column.HeaderText;

            // Column alignment
            column.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;

            // Initialize with fault phase
            column.Items.Add("ABC");
            // Each entry is a plain string, so a bound cell keeps the text exactly as listed.
            column.Items.Add("ABC-G");
            column.Items.Add("AB");
            column.Items.Add("BC");
            column.Items.Add("CA");
            column.Items.Add("AB-G");
            column.Items.Add("BC-G");
            column.Items.Add("CA-G");
            column.Items.Add("A-G");
            column.Items.Add("B-G");
            column.Items.Add("C-G");

            // column width
            column.Width = 50;
        }
        #endregion

        #region Control allocation
        // Data grid control
        private MelraTo.ExDataGridViewCheckBoxColumnFault m_colActive;

        // Data grid control
        private MelraTo.ExDataGridViewTextBoxColumnFault m_colLineId = null;

        // Data grid control
        private MelraTo.ExDataGridViewTextBoxColumnFault m_colPhase = null;

        // Data grid control
        private MelraTo.ExDataGridViewTextBoxColumnFault m_colBasekV = null;


        // Data grid control for area
        private MelraTo.ExDataGridViewTextBoxColumnFault m_colArea = null;

        // Data grid control for zone
        private MelraTo.ExDataGridViewTextBoxColumnFault m_colZone = null;

        // Data grid control for region
        private MelraTo.ExDataGridViewTextBoxColumnFault m_colRegion = null;

        // Data grid control for GID
        private MelraTo.ExDataGridViewTextBoxColumnFault m_colGID = null;

        // Data grid control for IID
        private MelraTo.ExDataGridViewTextBoxColumnFault m_colIID = null;
        #endregion
        #region Member variables
        /// <summary>
        /// Holds the flags last passed to Initialize.
        /// </summary>
        private int m_faultType;
        /// <summary>
        /// Set by the cell-changed handler and read and written through the two IsModified
        /// overloads; the constructor starts it as false.
        /// </summary>
        private bool m_bIsModfied;
        // Data grid control
        private MelraTo.ExDataGridViewTextBoxColumnFault m_colNode = null;

        // Data grid control
        private MelraTo.ExDataGridViewTextBoxColumnFault m_colSubStation = null;

        /// <summary>
        /// Branch-only columns. They stay null when Initialize is called with the node flag.
        /// </summary>
        private MelraTo.ExDataGridViewTextBoxColumnFault m_colFeeder = null;
        /// <summary>
        /// Holds the Open Position grid column used in the branch layouts.
        /// </summary>
        private MelraTo.ExDataGridViewTextBoxColumnFault m_colPosition = null;

        /// <summary>
        /// At most one of these two combo columns is created per Initialize call: the shunt one for
        /// node flags and the series one for branch flags.
        /// </summary>
        private MelraTo.ExDataGridViewComboBoxColumn m_colShuntFaultType = null;
        /// <summary>
        /// Created in branch layouts, but added to the grid only when the simultaneous bit is also
        /// set.
        /// </summary>
        private MelraTo.ExDataGridViewComboBoxColumn m_colSeriesFaultType = null;
        #endregion

    }
}

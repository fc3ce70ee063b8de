/*
 * Shows feeder display settings (show flag, names, color, line size) in a Syncfusion grouping grid
 * and keeps a transparency value for unchecked feeders. Initialize must run first: it builds a
 * 1000-row master DataTable of defaults, binds the grid to an empty copy of its schema, and wires
 * grid events to shared PageHelper handlers and the theme handler. SetVisibleFeeders then fills
 * the grid's table with copies of the leading master rows. LoadFeederDataSet writes saved colors
 * and sizes into the master rows, and GetFeederDataSet reads the grid's rows followed by the
 * remaining master rows. Edits in the grid or the transparency controls call back into the
 * IThemeHandler to reapply the theme.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Grouping;

namespace QuadeVex
{
    public class PageFeeder : UserControl
    {
        /// <summary>
        /// Only builds the designer controls; Initialize must be called before the grid has any
        /// columns or before any handler that uses m_themeHandler runs.
        /// </summary>
        public PageFeeder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the theme handler for the later event callbacks, builds the master table, then
        /// sets column types, widths and visibility before subscribing the grid events.
        /// </summary>
        public void Initialize(IThemeHandler themeHandler)
        {
            m_themeHandler = themeHandler;

            // Column order matters: SetVisibleFeeders copies values between the master and shown
            // tables by column index, which relies on the shown table being a Clone with this same
            // order.
            PageHelper.AddColumn(m_dtFeederAllData, "Show", typeof(bool));
            PageHelper.AddColumn(m_dtFeederAllData, "Associated HVCB", typeof(string));
            PageHelper.AddColumn(m_dtFeederAllData, "Feeder ID", typeof(string));
            PageHelper.AddColumn(m_dtFeederAllData, "Color", typeof(Color));
            PageHelper.AddColumn(m_dtFeederAllData, "Size", typeof(float));
            PageHelper.AddColumn(m_dtFeederAllData, "Feeder Number", typeof(int));
            PageHelper.AddColumn(m_dtFeederAllData, "Dirty", typeof(bool));

            DataTable dtShowData = new DataTable();
            // Clone copies only the schema, so the grid starts with no rows until
            // SetVisibleFeeders fills it.
            dtShowData = m_dtFeederAllData.Clone();

            // A fixed pool of 1000 default feeders, numbered 0 to 999 and named "Feeder 1" to
            // "Feeder 1000"; this count caps how many feeders SetVisibleFeeders and
            // LoadFeederDataSet can handle.
            for (int nFeeder = 0; nFeeder < 1000; nFeeder++)
            {
                AddFeederItem(m_dtFeederAllData, string.Format("Feeder {0}", nFeeder + 1), nFeeder);
            }
            gridGroupingFeeder.DataSource = dtShowData;
            // The Size cell becomes a drop-down whose Exclusive style limits entries to the values
            // in PageHelper.m_aryLineSize.
            gridGroupingFeeder.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.ComboBox;
            ((GridStyleInfo)gridGroupingFeeder.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell).DropDownStyle = GridDropDownStyle.Exclusive;
            ((GridStyleInfo)gridGroupingFeeder.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell).AutoCompleteInEditMode = GridComboSelectionOptions.Both;
            ((GridStyleInfo)gridGroupingFeeder.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell).DataSource = PageHelper.m_aryLineSize;
            ((GridStyleInfo)gridGroupingFeeder.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell).HorizontalAlignment = GridHorizontalAlignment.Center;
            ((GridStyleInfo)gridGroupingFeeder.TableDescriptor.Columns["Associated HVCB"].Appearance.AnyRecordFieldCell).ReadOnly = true;
            ((GridStyleInfo)gridGroupingFeeder.TableDescriptor.Columns["Feeder ID"].Appearance.AnyRecordFieldCell).ReadOnly = true;

            gridGroupingFeeder.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.ColorEdit;
            gridGroupingFeeder.TableDescriptor.Columns["Color"].Width = 65;
            ((GridStyleInfo)gridGroupingFeeder.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell).HorizontalAlignment = GridHorizontalAlignment.Right;
            ((GridStyleInfo)gridGroupingFeeder.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell).Font.Size = 1;
            ((GridStyleInfo)gridGroupingFeeder.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell).StrictValueType = false;
            ((GridStyleInfo)gridGroupingFeeder.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell).StrictValueType = false;

            // Feeder Number and Dirty stay in the DataTable for the code to use but are not shown
            // as grid columns.
            gridGroupingFeeder.TableDescriptor.VisibleColumns.Remove("Feeder Number");
            gridGroupingFeeder.TableDescriptor.VisibleColumns.Remove("Dirty");
            gridGroupingFeeder.TableOptions.AllowDragColumns = false;
            gridGroupingFeeder.TableOptions.AllowSortColumns = false;
            // Adding and removing rows are off, so the shown table keeps the row count
            // SetVisibleFeeders gave it, which GetFeederDataSet relies on to decide where the
            // master rows resume.
            gridGroupingFeeder.TableDescriptor.AllowNew = false;
            gridGroupingFeeder.TableDescriptor.AllowRemove = false;
            gridGroupingFeeder.TopLevelGroupOptions.ShowCaption = false;
            gridGroupingFeeder.TableOptions.ShowRowHeader = false;

            gridGroupingFeeder.TableControl.SupportsTransparentBackColor = true;
            ((GridStyleInfo)gridGroupingFeeder.Appearance.AnyCell).ShowButtons = GridShowButtons.ShowCurrentCell;

            gridGroupingFeeder.TableDescriptor.Columns["Associated HVCB"].Width = 140;
            gridGroupingFeeder.TableDescriptor.Columns["Feeder ID"].Width = 140;
            gridGroupingFeeder.TableDescriptor.Columns["Size"].Width = 50;

            // Without line thickness support, the Size column is hidden and its 50 pixels go to
            // the two name columns, each widening from 140 to 165.
            if (!themeHandler.HasLineThickness())
            {
                gridGroupingFeeder.TableDescriptor.Columns["Associated HVCB"].Width += 25;
                gridGroupingFeeder.TableDescriptor.Columns["Feeder ID"].Width += 25;
                gridGroupingFeeder.TableDescriptor.VisibleColumns.Remove("Size");
            }

            // Some handlers are local wrappers that pass m_themeHandler on to PageHelper; the
            // others are PageHelper methods subscribed directly.
            gridGroupingFeeder.TableControlCellClick += new GridTableControlCellClickEventHandler(gridGroupingFeeder_TableControlCellClick);
            gridGroupingFeeder.QueryCellStyleInfo += new GridTableCellStyleInfoEventHandler(gridFeederQueryCellStyleInfo);
            gridGroupingFeeder.TableControlCheckBoxClick += new GridTableControlCellClickEventHandler(PageHelper.gridVoltageTableControlCheckBoxClick);
            gridGroupingFeeder.TableControlCurrentCellKeyPress += new GridTableControlKeyPressEventHandler(gridStandardCurrentCellKeyPress);
            gridGroupingFeeder.TableControlCurrentCellCloseDropDown += new GridTableControlPopupClosedEventHandler(PageHelper.gridStandardTableControlCurrentCellCloseDropDown);
            gridGroupingFeeder.TableControlCurrentCellShowingDropDown += new GridTableControlCurrentCellShowingDropDownEventHandler(gridTableControlCurrentCellShowingDropDown);
            gridGroupingFeeder.RecordValueChanged += new RecordValueChangedEventHandler(gridGroupingFeeder_RecordValueChanged);
            gridGroupingFeeder.TableControlCurrentCellActivated += new GridTableControlEventHandler(PageHelper.tableControlCurrentCellActivated);
            gridGroupingFeeder.TableControlResizingColumns += new GridTableControlResizingColumnsEventHandler(PageHelper.gridStandardTableControlResizingColumns);
        }

        /// <summary>
        /// Rebuilds the grid's rows from the project feeder list: row i copies master row i (color,
        /// size, number, dirty flag), then takes name, alias and visibility from aryFeeder[i].
        /// Entries beyond the 1000 master rows are ignored, and an empty list leaves the grid
        /// empty. The grid rows are copies, so grid edits do not reach m_dtFeederAllData.
        /// </summary>
        public void SetVisibleFeeders(List<BELMEREXProjectSpecificFeederInfo> aryFeeder)
        {
            int nAllFeederCnt = aryFeeder.Count;
            int nFeederCount = Math.Min(nAllFeederCnt, m_dtFeederAllData.Rows.Count);
            DataTable dtShow = gridGroupingFeeder.DataSource as DataTable;
            dtShow.Rows.Clear();

            if (nFeederCount > 0)
            {
                for (int nFeeder = 0; nFeeder < nFeederCount; nFeeder++)
                {
                    DataRow drowSrow = m_dtFeederAllData.Rows[nFeeder];
                    DataRow drowDest = dtShow.NewRow();

                    for (int nCol = 0; nCol < dtShow.Columns.Count; nCol++)
                    {
                        drowDest[nCol] = drowSrow[nCol];
                    }
                    BELMEREXProjectSpecificFeederInfo objFeederProjectInfo = aryFeeder[nFeeder];
                    drowDest["Associated HVCB"] = objFeederProjectInfo.strDynamicName;
                    drowDest["Feeder ID"] = objFeederProjectInfo.strAliasAsFeeder;
                    drowDest["Show"] = objFeederProjectInfo.bVisible;

                    dtShow.Rows.Add(drowDest);
                }
            }
            gridGroupingFeeder.Refresh();
        }

        /// <summary>
        /// Centers the grid horizontally in the tab page, then aligns the buttons and the option
        /// group box with the grid's new left edge; only X positions change. For example, a page
        /// 800 wide and a grid 454 wide give x = 400 - 227 = 173.
        /// </summary>
        public void ParentSizeChanged(TabPage tabPageFeeder)
        {
            int nGridWidth, nInsetX, nInsetY;
            int nY;

            // Grid reposition
            nInsetX = tabPageFeeder.Size.Width / 2;
            nGridWidth = gridGroupingFeeder.Width;
            nY = gridGroupingFeeder.Location.Y;
            gridGroupingFeeder.Location = new Point(nInsetX - nGridWidth / 2, nY);

            // Buttons reposition
            nInsetX = buttonFeederUncheckAll.Location.X - buttonFeederCheckAll.Location.X;
            // nInsetY receives the grid's new left X coordinate, which serves as the left edge for
            // the buttons and the group box.
            nInsetY = gridGroupingFeeder.Location.X;
            nY = buttonFeederCheckAll.Location.Y;
            buttonFeederCheckAll.Location = new Point(nInsetY, nY);
            buttonFeederUncheckAll.Location = new Point(nInsetY + nInsetX, nY);

            // Groupbox reposition
            nY = groupBoxFeederOption.Location.Y;
            groupBoxFeederOption.Location = new Point(nInsetY, nY);
        }

        /// <summary>
        /// Locks the transparency controls when the theme handler reports a read-only theme; before
        /// Initialize sets a handler, they stay editable. bEnabled is true in the read-only case
        /// and is inverted for the track bar.
        /// </summary>
        public void UpdateReadOnly()
        {
            bool bEnabled = false;
            if (null != m_themeHandler && m_themeHandler.IsThemeReadOnly())
            {
                bEnabled = true;
            }
            trackBarFeederTransparency.Enabled = !bEnabled;
            numericFeederTransparency.ReadOnly = bEnabled;
        }

        #region Events

        /// <summary>
        /// Each wrapper passes this page's theme handler along with the event, so the shared
        /// PageHelper code can act on the current theme.
        /// </summary>
        void gridStandardCurrentCellKeyPress(object sender, GridTableControlKeyPressEventArgs e)
        {
            PageHelper.gridStandardCurrentCellKeyPress(m_themeHandler, sender, e);
        }

        void gridTableControlCurrentCellShowingDropDown(object sender, GridTableControlCurrentCellShowingDropDownEventArgs e)
        {
            PageHelper.gridTableControlCurrentCellShowingDropDown(m_themeHandler, sender, e);
        }

        void gridFeederQueryCellStyleInfo(object sender, GridTableCellStyleInfoEventArgs e)
        {
            PageHelper.gridVoltageQueryCellStyleInfo(m_themeHandler, sender, e);
        }

        void gridGroupingFeeder_TableControlCellClick(object sender, GridTableControlCellClickEventArgs e)
        {
            PageHelper.gridRouteTableControlCellClick(m_themeHandler, sender, e);
        }

        /// <summary>
        /// These focus handlers call m_themeHandler directly, so they rely on Initialize having set
        /// it.
        /// </summary>
        void buttonFeederCheckAll_Enter(object sender, EventArgs e)
        {
            m_themeHandler.HandleDefaultTheme();
        }

        void buttonFeederUncheckAll_Enter(object sender, EventArgs e)
        {
            m_themeHandler.HandleDefaultTheme();
        }

        void trackBarFeederTransparency_Enter(object sender, EventArgs e)
        {
            m_themeHandler.HandleDefaultTheme();
        }

        void numericFeederTransparency_Enter(object sender, EventArgs e)
        {
            m_themeHandler.HandleDefaultTheme();
        }

        /// <summary>
        /// The numeric box and the track bar mirror each other. Setting the other control raises
        /// its ValueChanged, which writes back the same value; because these controls raise
        /// ValueChanged only on an actual change, the exchange ends there. ApplyTheme is skipped
        /// while the handler reports an internal change.
        /// </summary>
        void numericFeederTransparency_ValueChanged(object sender, EventArgs e)
        {
            trackBarFeederTransparency.Value = (int)numericFeederTransparency.Value;

            if (!m_themeHandler.InternalChange())
            {
                m_themeHandler.ApplyTheme();
            }
        }

        /// <summary>
        /// This mirrors in the other direction. The track bar's 0-100 range matches the numeric
        /// box's default range, so the int and decimal casts pass values between them without
        /// leaving range.
        /// </summary>
        void trackBarFeederTransparency_ValueChanged(object sender, EventArgs e)
        {
            numericFeederTransparency.Value = (decimal)trackBarFeederTransparency.Value;

            if (!m_themeHandler.InternalChange())
            {
                m_themeHandler.ApplyTheme();
            }
        }

        /// <summary>
        /// Check All and Uncheck All start disabled and hidden in InitializeComponent.
        /// </summary>
        void buttonFeederCheckAll_Click(object sender, EventArgs e)
        {
            feederCheckUncheckAll(true);
        }

        void buttonFeederUncheckAll_Click(object sender, EventArgs e)
        {
            feederCheckUncheckAll(false);
        }

        #endregion

        /// <summary>
        /// After a cell edit, PageHelper checks the edited column, the record is flagged Dirty, and
        /// the theme is reapplied. BeginEdit and EndEdit group the fixes and the flag into one
        /// record edit on the grid's table, not the master table.
        /// </summary>
        void gridGroupingFeeder_RecordValueChanged(object sender, RecordValueChangedEventArgs e)
        {
            Record record = e.Record;

            record.BeginEdit();
            PageHelper.CheckAndFixLineThickness(e.Column, record);
            PageHelper.CheckAndFixColor(e.Column, record);
            record.SetValue("Dirty", true);
            record.EndEdit();

            GridGroupingControl grid = sender as GridGroupingControl;
            grid.TableControl.Refresh();

            m_themeHandler.ApplyTheme();
        }

        /// <summary>
        /// Builds one default master row: visible, both names equal to the given name, aqua, size
        /// 1. Dirty is not set, so it stays DBNull until an edit marks it. The int 1 is stored
        /// through the column's float type.
        /// </summary>
        void AddFeederItem(DataTable dtTable, string strFeederName, int nFeederId)
        {
            DataRow row = dtTable.NewRow();
            row["Show"] = true;
            row["Associated HVCB"] = strFeederName;
            row["Feeder ID"] = strFeederName;
            row["Color"] = Color.Aqua;
            row["Size"] = 1;
            row["Feeder Number"] = nFeederId;
            dtTable.Rows.Add(row);
        }

        /// <summary>
        /// Sets Show on every record of the grid's table, that is, only the rows copied in by
        /// SetVisibleFeeders; master rows are untouched.
        /// </summary>
        void feederCheckUncheckAll(bool bCheck)
        {
            foreach (Record record in gridGroupingFeeder.Table.Records)
            {
                record.BeginEdit();
                record.SetValue("Show", bCheck);
                record.EndEdit();
            }
            gridGroupingFeeder.Refresh();
        }

        #region Load/Save 

        /// <summary>
        /// Applies saved color and line thickness to master rows by position, up to the smaller of
        /// the list count and 1000, and resets Feeder Number to that position. Only
        /// m_dtFeederAllData changes, so rows already shown keep their old values until
        /// SetVisibleFeeders copies again. A null list returns before the transparency is set.
        /// </summary>
        public void LoadFeederDataSet(BELMEREXFeederDataList listFeederData, BELMEREXFeederOptionData optionData)
        {
            if (null == listFeederData)
            {
                return;
            }

            DataTable[] aryTable = new DataTable[1] { m_dtFeederAllData };

            foreach (DataTable Table in aryTable)
            {
                int nCount = Math.Min(listFeederData.Count, Table.Rows.Count);
                for (int nFeeder = 0; nFeeder < nCount; ++nFeeder)
                {
                    DataRow drow = Table.Rows[nFeeder];
                    BELMEREXFeederData data = listFeederData[nFeeder];

                    // The three-argument Color.FromArgb gives an opaque color, since no alpha is
                    // stored.
                    drow["Color"] = Color.FromArgb(data.R, data.G, data.B);
                    drow["Feeder Number"] = nFeeder;
                    drow["Size"] = data.fLineThickness;
                }
            }
            gridGroupingFeeder.Refresh();

            // Fractional transparency is truncated, so 37.8 becomes 37; a value outside 0-100
            // makes the track bar's Value setter throw. Setting the track bar first already pushes
            // the value into the numeric box through its handler.
            trackBarFeederTransparency.Value = (int)optionData.fUnselectedTransparency;
            numericFeederTransparency.Value = (decimal)((int)optionData.fUnselectedTransparency);
        }

        /// <summary>
        /// Produces one entry per master row: first the grid's rows, carrying visibility and name,
        /// then the master rows after them. With 3 shown rows, entries 0-2 come from the grid table
        /// and 3-999 from m_dtFeederAllData, 1000 in all. nFeederID is the row position, which
        /// matches the master index because grid rows copy the leading master rows.
        /// </summary>
        public BELMEREXFeederDataList GetFeederDataSet()
        {
            DataTable[] aryTable = new DataTable[2] { gridGroupingFeeder.DataSource as DataTable, m_dtFeederAllData };
            BELMEREXFeederDataList gisFeederDataList = new BELMEREXFeederDataList();
            int nStart = 0;
            int nIndex = 0;
            foreach (DataTable Table in aryTable)
            {
                for (int nFeeder = nStart; nFeeder < Table.Rows.Count; ++nFeeder)
                {
                    DataRow drow = Table.Rows[nFeeder];

                    BELMEREXFeederData feederData = new BELMEREXFeederData();
                    Color color = (Color)drow["Color"];
                    // Only the first table, the grid's, supplies visibility and name; entries
                    // taken from the master table leave those fields unset here.
                    if (0 == nIndex)
                    {
                        feederData.bActiveHolder = (bool)drow["Show"];
                        feederData.strNameHolder = (string)drow["Associated HVCB"];
                    }
                    feederData.nFeederID = nFeeder;
                    feederData.R = color.R;
                    feederData.G = color.G;
                    feederData.B = color.B;
                    // The unboxing cast works because the Size column is typed float.
                    feederData.fLineThickness = (float)drow["Size"];
                    gisFeederDataList.Add(feederData);
                }
                ++nIndex;
                // The next table starts after the rows already taken, so master rows already
                // represented by grid rows are skipped.
                nStart = Table.Rows.Count;
            }
            return gisFeederDataList;
        }

        /// <summary>
        /// Returns the numeric box value, which mirrors the track bar, as a float.
        /// </summary>
        public float FeederTransparency()
        {
            return (float)(float)numericFeederTransparency.Value;
        }
        #endregion

        /// <summary>
        /// Null until Initialize. UpdateReadOnly checks for null, but the event handlers use it
        /// directly.
        /// </summary>
        IThemeHandler m_themeHandler = null;
        /// <summary>
        /// The master store of all 1000 feeders; the grid shows copies of its leading rows in a
        /// separate table.
        /// </summary>
        DataTable m_dtFeederAllData = new DataTable();

        #region Auto Generated Variables
        private System.Windows.Forms.GroupBox groupBoxFeederOption;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericFeederTransparency;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TrackBar trackBarFeederTransparency;
        private System.Windows.Forms.Button buttonFeederUncheckAll;
        private System.Windows.Forms.Button buttonFeederCheckAll;
        private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl gridGroupingFeeder;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Auto Generated Code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization.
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
            this.groupBoxFeederOption = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericFeederTransparency = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.trackBarFeederTransparency = new System.Windows.Forms.TrackBar();
            this.buttonFeederUncheckAll = new System.Windows.Forms.Button();
            this.buttonFeederCheckAll = new System.Windows.Forms.Button();
            this.gridGroupingFeeder = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.groupBoxFeederOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericFeederTransparency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFeederTransparency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingFeeder)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxFeederOption
            // 
            this.groupBoxFeederOption.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.groupBoxFeederOption.Controls.Add(this.label4);
            this.groupBoxFeederOption.Controls.Add(this.numericFeederTransparency);
            this.groupBoxFeederOption.Controls.Add(this.label2);
            this.groupBoxFeederOption.Controls.Add(this.trackBarFeederTransparency);
            this.groupBoxFeederOption.Location = new System.Drawing.Point(6, 487);
            this.groupBoxFeederOption.Name = "groupBoxFeederOption";
            this.groupBoxFeederOption.Size = new System.Drawing.Size(472, 56);
            this.groupBoxFeederOption.TabIndex = 14;
            this.groupBoxFeederOption.TabStop = false;
            this.groupBoxFeederOption.Text = "Unchecked Feeder";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(398, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "%";
            // 
            // numericFeederTransparency
            // 
            this.numericFeederTransparency.Location = new System.Drawing.Point(320, 26);
            this.numericFeederTransparency.Name = "numericFeederTransparency";
            this.numericFeederTransparency.Size = new System.Drawing.Size(72, 20);
            this.numericFeederTransparency.TabIndex = 12;
            this.numericFeederTransparency.ValueChanged += new System.EventHandler(this.numericFeederTransparency_ValueChanged);
            this.numericFeederTransparency.Enter += new System.EventHandler(this.numericFeederTransparency_Enter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(54, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Transparency";
            // 
            // trackBarFeederTransparency
            // 
            this.trackBarFeederTransparency.AutoSize = false;
            this.trackBarFeederTransparency.BackColor = System.Drawing.SystemColors.Window;
            this.trackBarFeederTransparency.Location = new System.Drawing.Point(139, 26);
            this.trackBarFeederTransparency.Maximum = 100;
            this.trackBarFeederTransparency.Name = "trackBarFeederTransparency";
            this.trackBarFeederTransparency.Size = new System.Drawing.Size(173, 27);
            this.trackBarFeederTransparency.TabIndex = 10;
            this.trackBarFeederTransparency.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarFeederTransparency.ValueChanged += new System.EventHandler(this.trackBarFeederTransparency_ValueChanged);
            this.trackBarFeederTransparency.Enter += new System.EventHandler(this.trackBarFeederTransparency_Enter);
            // 
            // buttonFeederUncheckAll
            // 
            this.buttonFeederUncheckAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonFeederUncheckAll.Enabled = false;
            this.buttonFeederUncheckAll.Location = new System.Drawing.Point(582, 514);
            this.buttonFeederUncheckAll.Name = "buttonFeederUncheckAll";
            this.buttonFeederUncheckAll.Size = new System.Drawing.Size(75, 23);
            this.buttonFeederUncheckAll.TabIndex = 13;
            this.buttonFeederUncheckAll.Text = "Uncheck All";
            this.buttonFeederUncheckAll.UseVisualStyleBackColor = true;
            this.buttonFeederUncheckAll.Visible = false;
            this.buttonFeederUncheckAll.Click += new System.EventHandler(this.buttonFeederUncheckAll_Click);
            this.buttonFeederUncheckAll.Enter += new System.EventHandler(this.buttonFeederUncheckAll_Enter);
            // 
            // buttonFeederCheckAll
            // 
            this.buttonFeederCheckAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonFeederCheckAll.Enabled = false;
            this.buttonFeederCheckAll.Location = new System.Drawing.Point(501, 514);
            this.buttonFeederCheckAll.Name = "buttonFeederCheckAll";
            this.buttonFeederCheckAll.Size = new System.Drawing.Size(75, 23);
            this.buttonFeederCheckAll.TabIndex = 12;
            this.buttonFeederCheckAll.Text = "Check All";
            this.buttonFeederCheckAll.UseVisualStyleBackColor = true;
            this.buttonFeederCheckAll.Visible = false;
            this.buttonFeederCheckAll.Click += new System.EventHandler(this.buttonFeederCheckAll_Click);
            this.buttonFeederCheckAll.Enter += new System.EventHandler(this.buttonFeederCheckAll_Enter);
            // 
            // gridGroupingFeeder
            // 
            this.gridGroupingFeeder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.gridGroupingFeeder.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingFeeder.FreezeCaption = false;
            this.gridGroupingFeeder.Location = new System.Drawing.Point(8, 20);
            this.gridGroupingFeeder.Name = "gridGroupingFeeder";
            this.gridGroupingFeeder.Size = new System.Drawing.Size(454, 461);
            this.gridGroupingFeeder.TabIndex = 11;
            this.gridGroupingFeeder.Text = "gridGroupingControl2";
            this.gridGroupingFeeder.VersionInfo = "6.303.0.6";
            // 
            // PageFeeder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxFeederOption);
            this.Controls.Add(this.buttonFeederUncheckAll);
            this.Controls.Add(this.buttonFeederCheckAll);
            this.Controls.Add(this.gridGroupingFeeder);
            this.Name = "PageFeeder";
            this.Size = new System.Drawing.Size(663, 548);
            this.groupBoxFeederOption.ResumeLayout(false);
            this.groupBoxFeederOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericFeederTransparency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFeederTransparency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingFeeder)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}

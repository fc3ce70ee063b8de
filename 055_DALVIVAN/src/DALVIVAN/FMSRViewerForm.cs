/*
 * A WinForms user control that shows fault-isolation and restoration results in two grids on
 * bottom-aligned tabs. After construction, Initialize must run first: it sets up both grids, adds
 * a title row to the results grid and five fixed label rows to the load summary grid.
 * AddActionItem then adds result rows, ClearAllResult removes them by their hidden calc type, and
 * UpdateTotalLoad fills the totals rows. These three methods rely on the fixed rows staying at the
 * positions Initialize gave them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace DALVIVAN
{
    public partial class FMSRViewerForm : UserControl
    {
        /// <summary>
        /// One result row; each string goes unchanged into the matching visible column of the
        /// results grid.
        /// </summary>
        public class FMSRViewerActionItem
        {
            public FMSRViewerActionItem()
            {
            }
            public string m_time;
            public string m_location;
            public string m_device;
            public string m_action;
            /// <summary>
            /// Stored in the hidden CalcType column. AddActionItem inserts 0 above the title row
            /// and appends any other value, while ClearAllResult removes only rows holding 0 or 1.
            /// </summary>
            public int m_calcType;
        }
        /// <summary>
        /// Totals passed to UpdateTotalLoad, where each isolation/restored/total pair goes into one
        /// of the three "Total" rows of the load summary grid.
        /// </summary>
        public class FMSRViewerLoadSummary
        {
            public FMSRViewerLoadSummary()
            {
            }
            public int m_customerCntIsolation;
            public int m_customerCntRestored;
            public int m_customerCntTotal;
            public float m_isolationkW;
            public float m_restoredkW; 
            public float m_totalkW; 
        }

        private TabControl tabControl;
        private TabPage tabPageResults;
        private TabPage tabPageLoadSummary;
        private DataGridView dataGridViewResults;
        private DataGridViewTextBoxColumn Column_Results_Time;
        private DataGridViewTextBoxColumn Column_Results_Location;
        private DataGridViewTextBoxColumn Column_Results_IsolationDevice;
        private DataGridViewTextBoxColumn Column_Results_Action;
        private DataGridViewTextBoxColumn Column_Results_CalcType;
        private DataGridView dataGridViewLoadSummary;
        private DataGridViewTextBoxColumn Column_LoadSummary_Index;
        private DataGridViewTextBoxColumn Column_LoadSummary_Load;
        private DataGridViewTextBoxColumn Column_LoadSummary_Count;
        private DataGridViewTextBoxColumn Column_LoadSummary_kW;
        private ComboBox comboBoxMethod;
        private Label labelMethod;
        private Button buttonIsolate;
        private Button buttonRestore;
        private IContainer components;
        private IntPtr m_hWnd;
        /// <summary>
        /// Indexes into dataGridViewLoadSummary, not the results grid, for the three "Total" rows
        /// that Initialize adds at positions 0, 2 and 4. Rows 1 and 3 hold the "Load Restored" and
        /// "Load Lost" sub-headings.
        /// </summary>
        private int m_dataGridViewResultsRowIsTotalLoadSummary;
        private int m_dataGridViewResultsRowIsLoadIsolationSummary;
        private int m_dataGridViewResultsRowIsLoadRestorationSummary;

        // Methods
        public FMSRViewerForm()
        {
            this.m_dataGridViewResultsRowIsTotalLoadSummary = 0;
            this.m_dataGridViewResultsRowIsLoadIsolationSummary = 2;
            this.m_dataGridViewResultsRowIsLoadRestorationSummary = 4;
            // If InitializeComponent throws, the finally block disposes the partly built control
            // before the exception propagates.
            bool constructed = false;
            try
            {
                this.InitializeComponent();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// Stores the given handle in m_hWnd and builds the fixed rows. It must be called exactly
        /// once before the other public methods, because a second call would append a second set of
        /// fixed rows.
        /// </summary>
        public void Initialize(IntPtr hWnd)
        {
            this.m_hWnd = hWnd;
            this.dataGridViewResults.EnableHeadersVisualStyles = false;
            this.dataGridViewResults.RowHeadersVisible = false;
            this.dataGridViewResults.AllowUserToAddRows = false;
            this.dataGridViewResults.AllowUserToOrderColumns = true;
            this.dataGridViewResults.AllowUserToDeleteRows = false;

            this.dataGridViewLoadSummary.EnableHeadersVisualStyles = false;
            this.dataGridViewLoadSummary.RowHeadersVisible = false;
            this.dataGridViewLoadSummary.AllowUserToAddRows = false;
            this.dataGridViewLoadSummary.AllowUserToOrderColumns = true;
            this.dataGridViewLoadSummary.AllowUserToDeleteRows = false;

            // Added in order, these rows get indexes 0 to 4: Total, a "Load Restored" sub-heading,
            // Total, a "Load Lost" sub-heading, Total. The sub-heading rows are set to 18 pixels
            // high.
            int rowTotalLoad = this.dataGridViewLoadSummary.Rows.Add();
            this.dataGridViewLoadSummary.Rows[rowTotalLoad].Cells[0].Value = "";
            this.dataGridViewLoadSummary.Rows[rowTotalLoad].Cells[1].Value = "Total";

            int rowLoadIsolation = this.dataGridViewLoadSummary.Rows.Add();
            this.dataGridViewLoadSummary.Rows[rowLoadIsolation].Cells[1].Value = "Load Restored";
            this.dataGridViewLoadSummary.Rows[rowLoadIsolation].Cells[2].Value = "# of Customers";
            this.dataGridViewLoadSummary.Rows[rowLoadIsolation].Cells[3].Value = "kW";
            this.dataGridViewLoadSummary.Rows[rowLoadIsolation].Height = 18;

            int rowLoadRestoration = this.dataGridViewLoadSummary.Rows.Add();
            this.dataGridViewLoadSummary.Rows[rowLoadRestoration].Cells[0].Value = "";
            this.dataGridViewLoadSummary.Rows[rowLoadRestoration].Cells[1].Value = "Total";

            int rowLoadLost = this.dataGridViewLoadSummary.Rows.Add();
            this.dataGridViewLoadSummary.Rows[rowLoadLost].Cells[1].Value = "Load Lost";
            this.dataGridViewLoadSummary.Rows[rowLoadLost].Cells[2].Value = "# of Customers";
            this.dataGridViewLoadSummary.Rows[rowLoadLost].Cells[3].Value = "kW";
            this.dataGridViewLoadSummary.Rows[rowLoadLost].Height = 18;

            int rowEmpty = this.dataGridViewLoadSummary.Rows.Add();
            this.dataGridViewLoadSummary.Rows[rowEmpty].Cells[0].Value = "";
            this.dataGridViewLoadSummary.Rows[rowEmpty].Cells[1].Value = "Total";

            // The title row leaves the CalcType cell null. AddActionItem uses that null to find
            // the row, ClearAllResult skips it, and CellFormatting paints it grey.
            int rowTitle = this.dataGridViewResults.Rows.Add();
            this.dataGridViewResults.Rows[rowTitle].Cells[0].Value = " Time";
            this.dataGridViewResults.Rows[rowTitle].Cells[1].Value = " Restoration";
            this.dataGridViewResults.Rows[rowTitle].Cells[2].Value = " Device";
            this.dataGridViewResults.Rows[rowTitle].Cells[3].Value = " Action";

            int iCol;

            // Programmatic sort mode stops header clicks from sorting, which would move the fixed
            // rows away from the indexes the other methods use.
            for (iCol = 0; iCol < this.dataGridViewLoadSummary.Columns.Count; ++iCol)
            {
                this.dataGridViewLoadSummary.Columns[iCol].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.dataGridViewLoadSummary.Columns[iCol].ReadOnly = true;
            }
            this.dataGridViewLoadSummary.Columns[0].Width = 30;
            this.dataGridViewLoadSummary.Columns[1].Width = 100;
            this.dataGridViewLoadSummary.Columns[2].Width = 120;
            this.dataGridViewLoadSummary.Columns[3].Width = 60;

            for (iCol = 0; iCol < this.dataGridViewResults.Columns.Count; ++iCol)
            {
                this.dataGridViewResults.Columns[iCol].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.dataGridViewResults.Columns[iCol].ReadOnly = true;
            }
            this.dataGridViewResults.Columns[0].Width = 60;
            this.dataGridViewResults.Columns[1].Width = 75;
            this.dataGridViewResults.Columns[2].Width = 70;
            this.dataGridViewResults.Columns[3].Width = 50;

            // Selects "Auto". This sets the index from -1 to 0 and so raises SelectedIndexChanged
            // once.
            this.comboBoxMethod.SelectedIndex = 0;
        }
        /// <summary>
        /// Both bools are marshalled as one-byte values for native callers. Passing false for both
        /// removes nothing and clears no cells.
        /// </summary>
        public void ClearAllResult(
            [MarshalAs(UnmanagedType.U1)] bool bIsolate,
            [MarshalAs(UnmanagedType.U1)] bool bRestore)
        {
            int rows = dataGridViewResults.Rows.Count;

            int i;
            int colCalcType = this.Column_Results_CalcType.Index;
            // Walking backwards means RemoveAt only shifts rows that have already been checked.
            for (i = rows - 1; i >= 0; --i)
            {
                object obj = this.dataGridViewResults.Rows[i].Cells[colCalcType].Value;
                // Null calc type marks the title row, which is always kept.
                if (obj == null)
                {
                    continue;
                }
                // Convert.ToInt32 turns the boxed int set by AddActionItem back into a number.
                // Values other than 0 or 1 keep their rows.
                int calcType = System.Convert.ToInt32(obj);
                if (calcType == 0)
                {
                    if (bIsolate)
                    {
                        this.dataGridViewResults.Rows.RemoveAt(i);
                    }
                }
                else if (calcType == 1)
                {
                    if (bRestore)
                    {
                        this.dataGridViewResults.Rows.RemoveAt(i);
                    }
                }
            }

            // Only the kW cells are emptied; the "# of Customers" cells keep their last values.
            // Row 4 is emptied when either flag is set.
            int colLoadSummaryLoad = this.Column_LoadSummary_kW.Index;
            if (bIsolate)
            {
                this.dataGridViewLoadSummary.Rows[this.m_dataGridViewResultsRowIsTotalLoadSummary].Cells[colLoadSummaryLoad].Value = null;
            }
            if (bRestore)
            {
                this.dataGridViewLoadSummary.Rows[this.m_dataGridViewResultsRowIsLoadIsolationSummary].Cells[colLoadSummaryLoad].Value = null;
            }
            if (bIsolate || bRestore)
            {
                this.dataGridViewLoadSummary.Rows[this.m_dataGridViewResultsRowIsLoadRestorationSummary].Cells[colLoadSummaryLoad].Value = null;
            }
        }
        /// <summary>
        /// Isolation items go directly above the title row, so isolation results collect above it
        /// in arrival order and all other types collect below it. For example, with rows [title],
        /// adding isolation A gives [A, title], then isolation B gives [A, B, title].
        /// </summary>
        public void AddActionItem(FMSRViewerActionItem item)
        {
            int dataTableInsertRow = 0;
            if (item.m_calcType == 0) //isolation
            {
                int rows = this.dataGridViewResults.Rows.Count;
                int colCalcType = this.Column_Results_CalcType.Index;

                int i;
                // Searching from the bottom finds the lowest row with a null calc type, which is
                // the title row. The new empty row is inserted at that index and pushes the title
                // down by one.
                for (i = rows - 1; i >= 0; --i)
                {
                    if (this.dataGridViewResults.Rows[i].Cells[colCalcType].Value == null)
                    {
                        dataTableInsertRow = i;
                        this.dataGridViewResults.Rows.Insert(i, new object[0]);
                        break;
                    }
                }
            }
            else
            {
                // Rows.Add returns the index of the new row at the end of the grid.
                dataTableInsertRow = this.dataGridViewResults.Rows.Add();
            }

            DataGridViewRow row = this.dataGridViewResults.Rows[dataTableInsertRow];

            row.Cells[this.Column_Results_Time.Index].Value = item.m_time;
            row.Cells[this.Column_Results_Location.Index].Value = item.m_location;
            row.Cells[this.Column_Results_IsolationDevice.Index].Value = item.m_device;
            row.Cells[this.Column_Results_Action.Index].Value = item.m_action;
            row.Cells[this.Column_Results_CalcType.Index].Value = item.m_calcType;
        }
        /// <summary>
        /// Writes into summary rows 0, 2 and 4, which Initialize must already have created.
        /// </summary>
        public void UpdateTotalLoad(FMSRViewerLoadSummary summary)
        {
            int colLoadSummaryLoad = this.Column_LoadSummary_kW.Index;
            int colLoadSummaryCount = this.Column_LoadSummary_Count.Index;

            // kW values are written with two decimals, so 1234.5f appears as "1234.50"; counts are
            // written as plain integers.
            this.dataGridViewLoadSummary.Rows[this.m_dataGridViewResultsRowIsTotalLoadSummary].Cells[colLoadSummaryLoad].Value = String.Format("{0:0.00}", summary.m_isolationkW);
            this.dataGridViewLoadSummary.Rows[this.m_dataGridViewResultsRowIsLoadIsolationSummary].Cells[colLoadSummaryLoad].Value = String.Format("{0:0.00}", summary.m_restoredkW);
            this.dataGridViewLoadSummary.Rows[this.m_dataGridViewResultsRowIsLoadRestorationSummary].Cells[colLoadSummaryLoad].Value = String.Format("{0:0.00}", summary.m_totalkW);

            this.dataGridViewLoadSummary.Rows[this.m_dataGridViewResultsRowIsTotalLoadSummary].Cells[colLoadSummaryCount].Value = String.Format("{0}", summary.m_customerCntIsolation);
            this.dataGridViewLoadSummary.Rows[this.m_dataGridViewResultsRowIsLoadIsolationSummary].Cells[colLoadSummaryCount].Value = String.Format("{0}", summary.m_customerCntRestored);
            this.dataGridViewLoadSummary.Rows[this.m_dataGridViewResultsRowIsLoadRestorationSummary].Cells[colLoadSummaryCount].Value = String.Format("{0}", summary.m_customerCntTotal);
        }

        /// <summary>
        /// Returns the method combo box's index: 0 "Auto", 1 "Device End", 2 "User Define", or -1
        /// before Initialize. The combo box is hidden and disabled, so it stays 0 after Initialize
        /// unless code changes it.
        /// </summary>
        public int SelectedMethod()
        {
            return this.comboBoxMethod.SelectedIndex;
        }

        /// <summary>
        /// Only disposes the container when it is non-null.
        /// </summary>
        private void DeleteComponents()
        {
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        /// <summary>
        /// Builds the control tree. The CalcType column, the method combo box, its label and both
        /// buttons are created hidden and disabled, and layout is suspended until every property is
        /// set.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new TabControl();
            this.tabPageResults = new TabPage();
            this.dataGridViewResults = new DataGridView();
            this.Column_Results_Time = new DataGridViewTextBoxColumn();
            this.Column_Results_Location = new DataGridViewTextBoxColumn();
            this.Column_Results_IsolationDevice = new DataGridViewTextBoxColumn();
            this.Column_Results_Action = new DataGridViewTextBoxColumn();
            this.Column_Results_CalcType = new DataGridViewTextBoxColumn();
            this.tabPageLoadSummary = new TabPage();
            this.dataGridViewLoadSummary = new DataGridView();
            this.Column_LoadSummary_Index = new DataGridViewTextBoxColumn();
            this.Column_LoadSummary_Load = new DataGridViewTextBoxColumn();
            this.Column_LoadSummary_Count = new DataGridViewTextBoxColumn();
            this.Column_LoadSummary_kW = new DataGridViewTextBoxColumn();
            this.comboBoxMethod = new ComboBox();
            this.labelMethod = new Label();
            this.buttonIsolate = new Button();
            this.buttonRestore = new Button();
            this.tabControl.SuspendLayout();
            this.tabPageResults.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewResults).BeginInit();
            this.tabPageLoadSummary.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewLoadSummary).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Alignment = TabAlignment.Bottom;
            this.tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl.Controls.Add(this.tabPageResults);
            this.tabControl.Controls.Add(this.tabPageLoadSummary);
            this.tabControl.Location = new Point(1, 1);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(368, 313);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageResults
            // 
            this.tabPageResults.Controls.Add(this.dataGridViewResults);
            this.tabPageResults.Location = new Point(4, 4);
            this.tabPageResults.Name = "tabPageResults";
            this.tabPageResults.Padding = new Padding(3);
            this.tabPageResults.Size = new Size(360, 287);
            this.tabPageResults.TabIndex = 0;
            this.tabPageResults.Text = "FMSR Results";
            this.tabPageResults.UseVisualStyleBackColor = true;
            // 
            // dataGridViewResults
            // 
            this.dataGridViewResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewResults.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewResults.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_Results_Time,
                this.Column_Results_Location,
                this.Column_Results_IsolationDevice,
                this.Column_Results_Action,
                this.Column_Results_CalcType});
            this.dataGridViewResults.Location = new Point(3, 3);
            this.dataGridViewResults.Name = "dataGridViewResults";
            this.dataGridViewResults.Size = new Size(354, 281);
            this.dataGridViewResults.TabIndex = 0;
            this.dataGridViewResults.CellClick += new DataGridViewCellEventHandler(this.dataGridViewResults_CellClick);
            this.dataGridViewResults.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridViewResults_CellFormatting);
            // 
            // Column_Results_Time
            // 
            this.Column_Results_Time.HeaderText = "Time";
            this.Column_Results_Time.Name = "Column_Results_Time";
            // 
            // Column_Results_Location
            // 
            this.Column_Results_Location.HeaderText = "Location";
            this.Column_Results_Location.Name = "Column_Results_Location";
            // 
            // Column_Results_IsolationDevice
            // 
            this.Column_Results_IsolationDevice.HeaderText = "Isolation\nDevice";
            this.Column_Results_IsolationDevice.Name = "Column_Results_IsolationDevice";
            // 
            // Column_Results_Action
            // 
            this.Column_Results_Action.HeaderText = "Action";
            this.Column_Results_Action.Name = "Column_Results_Action";
            // 
            // Column_Results_CalcType
            // 
            this.Column_Results_CalcType.HeaderText = "Calc Type";
            this.Column_Results_CalcType.Name = "Column_Results_CalcType";
            this.Column_Results_CalcType.Visible = false;
            // 
            // tabPageLoadSummary
            // 
            this.tabPageLoadSummary.Controls.Add(this.dataGridViewLoadSummary);
            this.tabPageLoadSummary.Location = new Point(4, 4);
            this.tabPageLoadSummary.Name = "tabPageLoadSummary";
            this.tabPageLoadSummary.Padding = new Padding(3);
            this.tabPageLoadSummary.Size = new Size(360, 287);
            this.tabPageLoadSummary.TabIndex = 1;
            this.tabPageLoadSummary.Text = "Load Summary";
            this.tabPageLoadSummary.UseVisualStyleBackColor = true;
            // 
            // dataGridViewLoadSummary
            // 
            this.dataGridViewLoadSummary.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewLoadSummary.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLoadSummary.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_LoadSummary_Index,
                this.Column_LoadSummary_Load,
                this.Column_LoadSummary_Count,
                this.Column_LoadSummary_kW});
            this.dataGridViewLoadSummary.Location = new Point(3, 3);
            this.dataGridViewLoadSummary.Name = "dataGridViewLoadSummary";
            this.dataGridViewLoadSummary.Size = new Size(354, 281);
            this.dataGridViewLoadSummary.TabIndex = 1;
            this.dataGridViewLoadSummary.CellClick += new DataGridViewCellEventHandler(this.dataGridViewLoadSummary_CellClick);
            this.dataGridViewLoadSummary.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridViewLoadSummary_CellFormatting);
            // 
            // Column_LoadSummary_Index
            // 
            this.Column_LoadSummary_Index.HeaderText = "";
            this.Column_LoadSummary_Index.Name = "Column_LoadSummary_Index";
            // 
            // Column_LoadSummary_Load
            // 
            this.Column_LoadSummary_Load.HeaderText = "Load Isolation";
            this.Column_LoadSummary_Load.Name = "Column_LoadSummary_Load";
            // 
            // Column_LoadSummary_Count
            // 
            this.Column_LoadSummary_Count.HeaderText = "# of Customers";
            this.Column_LoadSummary_Count.Name = "Column_LoadSummary_Count";
            // 
            // Column_LoadSummary_kW
            // 
            this.Column_LoadSummary_kW.HeaderText = "kW";
            this.Column_LoadSummary_kW.Name = "Column_LoadSummary_kW";
            // 
            // comboBoxMethod
            // 
            this.comboBoxMethod.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.comboBoxMethod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxMethod.Enabled = false;
            this.comboBoxMethod.FormattingEnabled = true;
            this.comboBoxMethod.Items.AddRange(new object[] {
                "Auto",
                "Device End",
                "User Define"});
            this.comboBoxMethod.Location = new Point(66, 270);
            this.comboBoxMethod.Name = "comboBoxMethod";
            this.comboBoxMethod.Size = new Size(94, 21);
            this.comboBoxMethod.TabIndex = 1;
            this.comboBoxMethod.Visible = false;
            this.comboBoxMethod.SelectedIndexChanged += new EventHandler(this.comboBoxMethod_SelectedIndexChanged);
            // 
            // labelMethod
            // 
            this.labelMethod.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelMethod.AutoSize = true;
            this.labelMethod.Enabled = false;
            this.labelMethod.Location = new Point(12, 274);
            this.labelMethod.Name = "labelMethod";
            this.labelMethod.Size = new Size(46, 13);
            this.labelMethod.TabIndex = 2;
            this.labelMethod.Text = "Method:";
            this.labelMethod.Visible = false;
            // 
            // buttonIsolate
            // 
            this.buttonIsolate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonIsolate.Enabled = false;
            this.buttonIsolate.Location = new Point(171, 251);
            this.buttonIsolate.Name = "buttonIsolate";
            this.buttonIsolate.Size = new Size(64, 23);
            this.buttonIsolate.TabIndex = 3;
            this.buttonIsolate.Text = "Isolate";
            this.buttonIsolate.UseVisualStyleBackColor = true;
            this.buttonIsolate.Visible = false;
            this.buttonIsolate.Click += new EventHandler(this.buttonIsolate_Click);
            // 
            // buttonRestore
            // 
            this.buttonRestore.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonRestore.Enabled = false;
            this.buttonRestore.Location = new Point(171, 284);
            this.buttonRestore.Name = "buttonRestore";
            this.buttonRestore.Size = new Size(64, 23);
            this.buttonRestore.TabIndex = 4;
            this.buttonRestore.Text = "Restore";
            this.buttonRestore.UseVisualStyleBackColor = true;
            this.buttonRestore.Visible = false;
            this.buttonRestore.Click += new EventHandler(this.buttonRestore_Click);
            // 
            // FMSRViewerForm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buttonRestore);
            this.Controls.Add(this.buttonIsolate);
            this.Controls.Add(this.labelMethod);
            this.Controls.Add(this.comboBoxMethod);
            this.Controls.Add(this.tabControl);
            this.Name = "FMSRViewerForm";
            this.Size = new Size(370, 317);
            this.tabControl.ResumeLayout(false);
            this.tabPageResults.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridViewResults).EndInit();
            this.tabPageLoadSummary.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridViewLoadSummary).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// RowIndex is -1 for column header cells, so the check limits this to data rows. Rows with
        /// a null calc type, in practice the title row, get the system control colour so they read
        /// as a header band.
        /// </summary>
        private void dataGridViewResults_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                int colCalcType = this.Column_Results_CalcType.Index;
                if (this.dataGridViewResults.Rows[e.RowIndex].Cells[colCalcType].Value == null)
                {
                    e.CellStyle.BackColor = SystemColors.Control;
                }
            }
        }

        /// <summary>
        /// Wired to the load summary grid's CellClick event; a click does nothing here.
        /// </summary>
        private void dataGridViewLoadSummary_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// With disposing true, the components container is disposed first, and the finally block
        /// makes sure base.Dispose(true) still runs if that throws. With disposing false, only the
        /// base class is called.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DeleteComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}

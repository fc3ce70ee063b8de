/*
 * Implements a grid editor for digital inputs, where each row holds an input ID and a device
 * assignment of type, device ID and signal. The bound DataTable holds the rows, and a
 * case-insensitive list of known input IDs keeps new and edited IDs unique. Choosing a device type
 * in column 1 refills the ID and signal drop-downs in columns 2 and 3 of that row, using the
 * public ID and output lists that callers fill. RefreshRelayTagList rebuilds the ID list from the
 * grid, so call it after loading rows from outside this control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;


namespace MelraTo
{
    public class UREditInputDigitalGrid : UREditBaseControl
    {
        /// <summary>
        /// Input IDs already in use, compared upper-cased and trimmed, so "di01" counts as a
        /// duplicate of "DI01"; CreateTagInRelayTagList adds to it and AddTagsToRelayTagListFromDgv
        /// rebuilds it.
        /// </summary>
        private List<string> m_RelayTagsList = new List<string>();
        /// <summary>
        /// The starting values "" and -1 match no real choice, so the first type selection always
        /// fills the dependent drop-downs.
        /// </summary>
        private string m_LastDevAssignType = "";
        private int m_LastDevAssignRow = -1;

        /// <summary>
        /// When true, HVCB rows also offer a "ZSI" signal.
        /// </summary>
        public bool m_ZsiEnabled = true;

        /// <summary>
        /// Lists of device IDs per type that supply the choices for column 2; FillDevAssignIdCombo
        /// picks the list from the row's type.
        /// </summary>
        public List<string> m_HvcbIDs = new List<string>();
        public List<string> m_LvcbIDs = new List<string>();
        public List<string> m_SpstIDs = new List<string>();
        public List<string> m_ContactorIDs = new List<string>();

        public List<string> m_RelayIDs = new List<string>();
        public List<string> m_RecloserIDs = new List<string>();
        public List<string> m_SpdtIDs = new List<string>();

        public List<string> m_AllDevices = new List<string>();
        /// <summary>
        /// Digital output names offered as signals for Relay rows, ahead of "Pin True" and "Pin
        /// False".
        /// </summary>
        public List<string> m_DigitalOutputs = new List<string>();
        public UREditInputDigitalGrid()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Need to set this after InitializeComponent() or the DataTemplate will be overwritten.
            m_DataTemplate = new UREditDigitalInputData();

            m_GridControl.DataError += new DataGridViewDataErrorEventHandler(m_GridControl_DataError);
            m_GridControl.CurrentCellDirtyStateChanged += new EventHandler(m_GridControl_CurrentCellDirtyStateChanged);
            m_GridControl.CellValidating +=new DataGridViewCellValidatingEventHandler(CurrentCellValidating);

            // The header numbers are grid column ranges: "Device Assignment" spans columns 1 to 2,
            // and "Input" and "Signal" each cover one column.
            CDataGridViewMultiHeaderCollection multiHeader = new CDataGridViewMultiHeaderCollection();
            multiHeader.Add(new CDataGridViewMultiHeader("Input", 0, 0, Color.Empty));
            multiHeader.Add(new CDataGridViewMultiHeader("Device Assignment", 1, 2, Color.Empty));
            multiHeader.Add(new CDataGridViewMultiHeader("Signal", 3, 3, Color.Empty));
            m_GridControl.SetColumnsMultiHeader(multiHeader);
        }

        public int AddRow()
        {
            int iRow = -1;
            DataRow newRow = m_Tbl.NewRow();
            // The new ID starts from "DI01" and is bumped until unused; with DI01 and DI02 taken,
            // the row gets DI03, which is also recorded as in use.
            newRow[0] = CreateTagInRelayTagList("DI01", "DI"); 
            m_Tbl.Rows.Add(newRow);

            // The table index is used as the grid row index to select the new row.
            iRow = m_Tbl.Rows.IndexOf(newRow);

            m_GridControl.ClearSelection();
            if (iRow >= 0)
            {
                m_GridControl.Rows[iRow].Selected = true;
            }

            return iRow;
        }

        public int InsertRow()
        {
            int iRow = -1;
            DataRow newRow;

            // With an empty grid there is no insertion point, so the row is appended instead.
            if (m_GridControl.Rows.Count > 0)
            {
                if (m_GridControl.SelectedRows.Count == 1)
                {
                    iRow = m_GridControl.SelectedRows[0].Index;
                 
                    newRow = m_Tbl.NewRow();
                    newRow[0] = CreateTagInRelayTagList("DI01", "DI"); 
                    // The new row takes the selected row's index and pushes that row down one
                    // place; the selection then moves to the new row.
                    m_Tbl.Rows.InsertAt(newRow, iRow);

                    m_GridControl.ClearSelection();

                    if (iRow >= 0)
                    {
                        m_GridControl.Rows[iRow].Selected = true;
                    }
                }
                else
                {
                    MessageBox.Show("Please select a single row at insertion point, then try again.");
                }
            }
            else
            {
                iRow = AddRow();
            }

            return iRow;
        }

        public int DeleteRow()
        {
            int iRow;

            if (m_GridControl.Rows.Count > 0)
            {
                if (m_GridControl.SelectedRows.Count == 1)
                {
                    if (true == ConfirmBox("Are you sure you want to delete this item.\nThis item may be referenced in other locations of the library"))
                    {
                        iRow = m_GridControl.SelectedRows[0].Index;
                        // The row is removed through the data row bound to the selected grid row,
                        // so the grid order does not matter.
                        m_Tbl.Rows.Remove(((DataRowView)m_GridControl.SelectedRows[0].DataBoundItem).Row);

                        m_GridControl.ClearSelection();

                        // Reselects the row that moved into the deleted slot, or the last row when
                        // the deleted row was last; deleting index 4 of 5 rows leaves 4 rows and
                        // selects index 3.
                        int count = m_GridControl.Rows.Count;
                        if (count > 0)
                        {
                            if (iRow >= count)
                            {
                                iRow = count - 1;
                            }

                            m_GridControl.Rows[iRow].Selected = true;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Using the row header, please select the row to delete, then try again.");
                }
            }

            // Returns -1 whether or not a row was deleted.
            iRow = -1;

            return iRow;

        }

        public void Dgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (m_GridControl.CurrentCell.ColumnIndex == 1)  //Combo Box
            {
                ComboBox combo = (ComboBox)e.Control;
                // The grid reuses its editing control between cells, so removing the handler
                // before adding it keeps exactly one subscription.
                combo.SelectedIndexChanged -= new EventHandler(DevAssignTypeCB_SelectedIndexChanged);
                combo.SelectedIndexChanged += new EventHandler(DevAssignTypeCB_SelectedIndexChanged);
            }
        }

        public void DevAssignTypeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            string DevAssignType;

            ComboBox combo = (ComboBox)sender;

            if (m_GridControl.CurrentCell.ColumnIndex == 1)  //Combo Box
            {
                DevAssignType = GetComboSelectedItem(combo);
                // Remembers the last type and row chosen so the ID and signal lists are refilled only
                // when either really changes; choosing the same type again keeps the current selections.
                if (DevAssignType != m_LastDevAssignType || m_GridControl.CurrentCell.RowIndex != m_LastDevAssignRow)
                {
                    m_LastDevAssignType = DevAssignType;
                    m_LastDevAssignRow = m_GridControl.CurrentCell.RowIndex;
                    // Passing "" leaves the ID cell value alone unless an ID list holds an empty
                    // entry, while the signal list always starts with "", so the signal cell is
                    // reset to blank.
                    FillDevAssignIdCombo(m_GridControl.CurrentCell.RowIndex, DevAssignType, "");
                    FillSignalTypeCombo(m_GridControl.CurrentCell.RowIndex, DevAssignType, "");
                }
            }
        }

        public void DevAssignTypeComboSelect(int Row, string Select)
        {
            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)m_GridControl.Rows[Row].Cells[1];
            cell.Value = Select;
        }

        public void FillDevAssignIdCombo(int Row, string DevAssignType, string DevAssignIdReqSelect)
        {
            // Upper-casing lets the mixed-case drop-down entries such as "Relay" and "Contactor"
            // match; any other type, including "", leaves the cell's items unchanged.
            DevAssignType = DevAssignType.ToUpper().Trim();
            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)m_GridControl.Rows[Row].Cells[2];

            if (DevAssignType == "HVCB")
            {
                FillDevAssignIdComboAndSelect(cell, m_HvcbIDs, DevAssignIdReqSelect);
            }
            else if (DevAssignType == "RELAY")
            {
                FillDevAssignIdComboAndSelect(cell, m_RelayIDs, DevAssignIdReqSelect);
            }
            else if (DevAssignType == "LVCB")
            {
                FillDevAssignIdComboAndSelect(cell, m_LvcbIDs, DevAssignIdReqSelect);
            }
            else if (DevAssignType == "SPST")
            {
                FillDevAssignIdComboAndSelect(cell, m_SpstIDs, DevAssignIdReqSelect);
            }
            else if (DevAssignType == "CONTACTOR")
            {
                FillDevAssignIdComboAndSelect(cell, m_ContactorIDs, DevAssignIdReqSelect);
            }
        }

        /// <summary>
        /// Replaces the cell's items with Options, then sets the value only when the requested ID
        /// matches an item ignoring case and surrounding spaces; the value is stored as passed, not
        /// as the list spells it.
        /// </summary>
        public void FillDevAssignIdComboAndSelect(DataGridViewComboBoxCell ComboCell,
                                                List<string> Options, string DevAssignIdReqSelect)
        {
            ComboCell.Items.Clear();
            for (int i = 0; i < Options.Count; i++)
            {
                ComboCell.Items.Add(Options[i]);
            }

            if (IsInComboList(ComboCell, DevAssignIdReqSelect))
            {
                ComboCell.Value = DevAssignIdReqSelect;
            }
        }

        /// <summary>
        /// Compares each item and the wanted text upper-cased and trimmed, so " relay " matches
        /// "Relay"; an empty list always gives false.
        /// </summary>
        public bool IsInComboList(DataGridViewComboBoxCell ComboCell, string Select)
        {
            int i;
            for (i = 0; i < ComboCell.Items.Count; i++)
            {
                if (ComboCell.Items[i].ToString().ToUpper().Trim() == Select.ToUpper().Trim())
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsInComboList(int Row, int ComboCol, string Select)
        {
            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)this.m_GridControl.Rows[Row].Cells[ComboCol];

            return IsInComboList(cell, Select);
        }
        /// <summary>
        /// These entries are the type choices for column 1, and the spellings FillDevAssignIdCombo
        /// and FillSignalTypeCombo test against after upper-casing.
        /// </summary>
        public void UpdateDevAssignTypeComboCol()
        {
            List<string> Options = new List<string>();

            Options.Add("HVCB");
            Options.Add("Relay");
            Options.Add("LVCB");
            Options.Add("SPST");
            Options.Add("Contactor");

            this.SetDropDownOptions(1, Options);
        }


        /// <summary>
        /// Builds the signal choices from the type: HVCB with ZSI enabled gives "", Status, Pin
        /// Off/Open, Pin On/Close, ZSI; Relay gives "", each digital output, Pin True, Pin False;
        /// any other type gives only "".
        /// </summary>
        public void FillSignalTypeCombo(int Row, string DevAssignType, string SignalTypeReqSelect)
        {
            DevAssignType = DevAssignType.ToUpper().Trim();
            List<string> Options = new List<string>();
            int i;

            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)this.m_GridControl.Rows[Row].Cells[3];

            // The leading empty entry lets a row have no signal and lets a "" request select it.
            Options.Add("");
            if (DevAssignType == "HVCB" || DevAssignType == "LVCB" ||
                DevAssignType == "SPST" || DevAssignType == "CONTACTOR")
            {
                Options.Add("Status");
                Options.Add("Pin Off/Open");
                Options.Add("Pin On/Close");
            }

            if (DevAssignType == "HVCB" && this.m_ZsiEnabled)
            {
                Options.Add("ZSI");
            }

            if (DevAssignType == "RELAY")
            {
                for (i = 0; i < this.m_DigitalOutputs.Count; i++)
                {
                    Options.Add(this.m_DigitalOutputs[i].ToString());
                }

                Options.Add("Pin True");
                Options.Add("Pin False");
            }

            this.FillSignalTypeComboAndSelect(cell, Options, SignalTypeReqSelect);
        }

        /// <summary>
        /// Works like FillDevAssignIdComboAndSelect: the items are replaced first and the requested
        /// signal is set only if it is among them.
        /// </summary>
        public void FillSignalTypeComboAndSelect(DataGridViewComboBoxCell ComboCell,
            List<string> Options, string SignalTypeReqSelect)
        {
            ComboCell.Items.Clear();
            int i;
            for (i = 0; i < Options.Count; i++)
            {
                ComboCell.Items.Add(Options[i]);
            }

            if (IsInComboList(ComboCell, SignalTypeReqSelect))
            {
                ComboCell.Value = SignalTypeReqSelect;
            }
        }

        public void RefreshRelayTagList()
        {
           AddTagsToRelayTagListFromDgv();      
        }

        /// <summary>
        /// Only column 0 is checked, and only while in edit mode with a value that differs from the
        /// stored one, so focus moves and unchanged IDs are not flagged as duplicates of
        /// themselves.
        /// </summary>
        public void CurrentCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string str = GetCellString(e.ColumnIndex, e.RowIndex);
            e.Cancel = false;

            if (e.ColumnIndex == 0)
            {
                if (m_GridControl.CurrentCell != null && m_GridControl.CurrentCell.IsInEditMode)   //Needed to bypass CurrentChange due to focus shift
                {
                    if (IsCellChanged())
                    {
                        if (string.IsNullOrEmpty(str))
                        {
                            MessageBox.Show("ID cannot be empty.");
                            e.Cancel = true;
                        }
                        else if (IsNumeric(str))
                        {
                            MessageBox.Show("ID cannot only contain numerals.");
                            e.Cancel = true;
                        }
                        else if (IsTagInRelayTagList(str))
                        {
                            MessageBox.Show("ID (Tag) Name '" + str + "' already exists. ID names must be unique.");
                            e.Cancel = true;
                        }
                        else
                        {
                            // The accepted ID is added to the list; the ID it replaced stays
                            // listed until RefreshRelayTagList rebuilds the list from the grid.
                            CreateTagInRelayTagList(str, "DI");
                        }
                    }
                }
            }
        }        

        public string CellToString(object Value)
        {
            if (Value == null)
            {
                return "";
            }
            else
            {
                return Value.ToString();
            }
        }

        private string GetComboSelectedItem(ComboBox cb)
        {
            string str;

            if (cb.SelectedItem == null)
            {
                str = "";
            }
            else
            {
                str = cb.SelectedItem.ToString();
            }

            return str;
        }

        private bool IsCellChanged()
        {

            if (m_GridControl.CurrentCell != null && m_GridControl.CurrentCell.IsInEditMode)
            {
                // Compares the stored display text with the text being edited, so retyping the
                // same ID counts as unchanged.
                return (m_GridControl.CurrentCell.FormattedValue.ToString() != m_GridControl.CurrentCell.EditedFormattedValue.ToString());
            }

            return false;
        }

        private bool IsNumeric(string Str)
        {
            int iValue;

            Str = Str.Trim();

            bool tryResult = Int32.TryParse(Str, out iValue);

            return tryResult;

        }

        private string GetCellString(int Col, int Row)
        {
            bool bEdited = true;
            // Uses the edited text while the grid has uncommitted changes, otherwise the committed
            // text, both trimmed.
            if (m_GridControl.IsCurrentCellDirty == bEdited)
            {
                return m_GridControl[Col, Row].EditedFormattedValue.ToString().Trim();
            }
            else
            {
                return m_GridControl[Col, Row].FormattedValue.ToString().Trim();
            }
        }

        private bool ConfirmBox(string Message)
        {
            bool bReturn = false;
            string caption = "Please Confirm";

            DialogResult result = MessageBox.Show(Message, caption, MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {   // User pressed Yes
                bReturn = true;
            }

            return bReturn;
        }

        /// <summary>
        /// Clears and refills the ID list from column 0, skipping empty IDs and repeats that differ
        /// only in case or spaces, so each distinct ID appears once.
        /// </summary>
        private void AddTagsToRelayTagListFromDgv()
        {
            int iRow;
            string Tag;

            m_RelayTagsList.Clear();

            if (m_GridControl.Rows.Count > 0)
            {
                for (iRow = 0; iRow < m_GridControl.Rows.Count; iRow++)
                {
                    Tag = CellToString(m_GridControl.Rows[iRow].Cells[0].Value);
                    
                    if(!string.IsNullOrEmpty(Tag) && !IsTagInRelayTagList(Tag))
                    {                        
                        m_RelayTagsList.Add(Tag);
                    }
                }
            }

        }


        private bool IsTagInRelayTagList(string TagName)
        {
            if (IndexTagInRelayTagList(TagName) < 0)
            {
                return false;
            }

            return true;
        }

        private int IndexTagInRelayTagList(string TagName)
        {
            int iTag;
            for (iTag = 0; iTag < m_RelayTagsList.Count; iTag++)
            {
                if (TagName.ToUpper().Trim() == m_RelayTagsList[iTag].ToUpper().Trim())
                {
                    return iTag;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns TagName unchanged when unused; otherwise it splits off the trailing digits, adds
        /// one and keeps a two-digit minimum, repeating until free: "DI09" becomes "DI10", "Input"
        /// becomes "Input01", and an all-digit name restarts from Default plus "01". The result is
        /// always added to the list.
        /// </summary>
        private string CreateTagInRelayTagList(string TagName, string Default)
        {
            if (IsTagInRelayTagList(TagName))
            {
                do
                {
                    string num = "";
                    int i = TagName.Length - 1;

                    for ( ; i >= 0; --i)
                    {
                        if (Char.IsDigit(TagName[i]))
                        {
                            num = TagName[i] + num;
                        }
                        else
                        {
                            break;
                        }
                    }
                    if (i >= 0)
                    {
                        // Keeps the prefix up to the last non-digit character and drops the digit
                        // run held in num.
                        TagName = TagName.Substring(0, i + 1);
                    }
                    else
                    {
                        TagName = Default;
                        num = "";
                    }

                    string strNo;

                    if (num.Length > 0)
                    {
                        // A digit run too large for Int32 makes Convert.ToInt32 throw an
                        // OverflowException.
                        int iNo = Convert.ToInt32(num) + 1;

                        if (iNo < 10)
                        {
                            strNo = "0" + iNo;
                        }
                        else
                        {
                            strNo = iNo.ToString();
                        }
                    }
                    else
                    {
                        strNo = "01";
                    }

                    TagName = TagName + strNo;

                } while (IsTagInRelayTagList(TagName));
            }

            m_RelayTagsList.Add(TagName);

            return TagName;
        }

        /// <summary>
        /// The component container is disposed only on an explicit Dispose; the finally block makes
        /// the base disposal run even if that throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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

            return;
        }

        private void DisposeComponents()
        {
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_GridControl = new MelraTo.LoadingCategoryGridView();
            this.columnInputIdDataGridViewTextBoxColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            this.columnDevTypeDataGridViewComboBoxColumn = new MelraTo.ExDataGridViewComboBoxColumn();
            this.columnDevIdDataGridViewTextBoxColumn = new MelraTo.ExDataGridViewComboBoxColumn();
            this.columnSignalTypeDataGridViewTextBoxColumn = new MelraTo.ExDataGridViewComboBoxColumn();
            this.m_DataSet = new System.Data.DataSet();
            this.m_Tbl = new System.Data.DataTable();
            this.ColumnInputId = new System.Data.DataColumn();
            this.ColumnDevType = new System.Data.DataColumn();
            this.ColumnDevId = new System.Data.DataColumn();
            this.ColumnSignalType = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_GridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Tbl)).BeginInit();
            this.SuspendLayout();
            // 
            // m_GridControl
            // 
            this.m_GridControl.AccessLevel = 1; // read only
            this.m_GridControl.AllowUserToAddRows = false;
            this.m_GridControl.AllowUserToDeleteRows = false;
            this.m_GridControl.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_GridControl.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_GridControl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnInputIdDataGridViewTextBoxColumn,
            this.columnDevTypeDataGridViewComboBoxColumn,
            this.columnDevIdDataGridViewTextBoxColumn,
            this.columnSignalTypeDataGridViewTextBoxColumn});
            this.m_GridControl.ColumnsLayout = "130|135|135|125";
            this.m_GridControl.DataMember = "Table";
            this.m_GridControl.DataSource = this.m_DataSet;
            this.m_GridControl.DisplayChangedData = false;
            this.m_GridControl.DoubleLineColumn = -1;
            this.m_GridControl.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_GridControl.IsBaseRevision = true;
            this.m_GridControl.Location = new System.Drawing.Point(0, 0);
            this.m_GridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GridControl.MultiSelect = false;
            this.m_GridControl.Name = "m_GridControl";
            this.m_GridControl.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.m_GridControl.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_GridControl.RowHeadersVisible = true;
            this.m_GridControl.RowHeadersWidth = 30;
            this.m_GridControl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_GridControl.ShowRowNo = true;
            this.m_GridControl.Size = new System.Drawing.Size(430, 170);
            this.m_GridControl.TabIndex = 1;
            this.m_GridControl.VerifyColor = System.Drawing.Color.Red;
            this.m_GridControl.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Dgv_EditingControlShowing);
            // 
            // columnInputIdDataGridViewTextBoxColumn
            // 
            this.columnInputIdDataGridViewTextBoxColumn.AllowNegative = false;
            this.columnInputIdDataGridViewTextBoxColumn.AllowText = true;
            this.columnInputIdDataGridViewTextBoxColumn.DataPropertyName = "ColumnInputId";
            this.columnInputIdDataGridViewTextBoxColumn.DecLen = 2;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnInputIdDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.columnInputIdDataGridViewTextBoxColumn.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
            this.columnInputIdDataGridViewTextBoxColumn.HeaderText = "ID";
            this.columnInputIdDataGridViewTextBoxColumn.IntegerOnly = false;
            this.columnInputIdDataGridViewTextBoxColumn.MaxValue = ((float)(999.99F));
            this.columnInputIdDataGridViewTextBoxColumn.MinValue = ((float)(0F));
            this.columnInputIdDataGridViewTextBoxColumn.MumericalGroup = false;
            this.columnInputIdDataGridViewTextBoxColumn.Name = "columnInputIdDataGridViewTextBoxColumn";
            // 
            // columnDevTypeDataGridViewComboBoxColumn
            // 
            this.columnDevTypeDataGridViewComboBoxColumn.DataPropertyName = "ColumnDevType";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnDevTypeDataGridViewComboBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.columnDevTypeDataGridViewComboBoxColumn.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
            this.columnDevTypeDataGridViewComboBoxColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.columnDevTypeDataGridViewComboBoxColumn.HeaderText = "Type";
            this.columnDevTypeDataGridViewComboBoxColumn.Name = "columnDevTypeDataGridViewComboBoxColumn";
            this.columnDevTypeDataGridViewComboBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnDevTypeDataGridViewComboBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // columnDevIdDataGridViewTextBoxColumn
            // 
            this.columnDevIdDataGridViewTextBoxColumn.DataPropertyName = "ColumnDevId";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnDevIdDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.columnDevIdDataGridViewTextBoxColumn.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
            this.columnDevIdDataGridViewTextBoxColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.columnDevIdDataGridViewTextBoxColumn.HeaderText = "ID";
            this.columnDevIdDataGridViewTextBoxColumn.Name = "columnDevIdDataGridViewTextBoxColumn";
            this.columnDevIdDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnDevIdDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // columnSignalTypeDataGridViewTextBoxColumn
            // 
            this.columnSignalTypeDataGridViewTextBoxColumn.DataPropertyName = "ColumnSignalType";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnSignalTypeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.columnSignalTypeDataGridViewTextBoxColumn.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
            this.columnSignalTypeDataGridViewTextBoxColumn.HeaderText = "Type";
            this.columnSignalTypeDataGridViewTextBoxColumn.Name = "columnSignalTypeDataGridViewTextBoxColumn";
            this.columnSignalTypeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnSignalTypeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_DataSet
            // 
            this.m_DataSet.DataSetName = "NewDataSet";
            this.m_DataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.m_Tbl});
            // 
            // m_Tbl
            // 
            this.m_Tbl.Columns.AddRange(new System.Data.DataColumn[] {
            this.ColumnInputId,
            this.ColumnDevType,
            this.ColumnDevId,
            this.ColumnSignalType});
            this.m_Tbl.TableName = "Table";
            // 
            // ColumnInputId
            // 
            this.ColumnInputId.Caption = "ID";
            this.ColumnInputId.ColumnName = "ColumnInputId";
            // 
            // ColumnDevType
            // 
            this.ColumnDevType.Caption = "Type";
            this.ColumnDevType.ColumnName = "ColumnDevType";
            // 
            // ColumnDevId
            // 
            this.ColumnDevId.Caption = "ID";
            this.ColumnDevId.ColumnName = "ColumnDevId";
            // 
            // ColumnSignalType
            // 
            this.ColumnSignalType.Caption = "Type";
            this.ColumnSignalType.ColumnName = "ColumnSignalType";
            // 
            // UREditInputDigitalGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_GridControl);
            this.Name = "UREditInputDigitalGrid";
            this.Size = new System.Drawing.Size(461, 170);
            ((System.ComponentModel.ISupportInitialize)(this.m_GridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Tbl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Data.DataColumn ColumnInputId;
        private System.Data.DataColumn ColumnDevType;
        private System.Data.DataColumn ColumnDevId;
        private System.Data.DataColumn ColumnSignalType;
        /// <summary>
        /// Columns 1 to 3 are combo box columns, which the casts to DataGridViewComboBoxCell
        /// elsewhere in this class rely on; column 0 is the text ID column.
        /// </summary>
        private MelraTo.ExDataGridViewTextBoxColumn columnInputIdDataGridViewTextBoxColumn;
        private MelraTo.ExDataGridViewComboBoxColumn columnDevTypeDataGridViewComboBoxColumn;
        private MelraTo.ExDataGridViewComboBoxColumn columnDevIdDataGridViewTextBoxColumn;
        private MelraTo.ExDataGridViewComboBoxColumn columnSignalTypeDataGridViewTextBoxColumn;
        private System.ComponentModel.Container components = null;
    }
}

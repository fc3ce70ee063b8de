/*
 * Edits the condition rows of the ElementTypeLogic table for one worksheet in a modal dialog. The
 * table lives in the caller's exchange-parameter DataSet. The grid binds to the whole table and
 * filters it down to the current worksheet name, worksheet type and the element picked in the
 * combo box. Rows are grouped by LogicID, so each group holds the conditions (column, operator,
 * value, join) of one rule. The grid's InitializeLayout event builds the layout, selects the first
 * element and applies the filter, in that order. OK commits the table with AcceptChanges, while
 * Cancel, or any close that leaves DialogResult at Cancel, rolls it back with RejectChanges.
 */
namespace TorraLix
{
    using TELTERIX;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class ElementTypeLogic : Form
    {
        private Button btnCancel;
        private Button btnHelp;
        private Button btnOK;
        private Button btnView;
        private Button btnDelete;
        private Button btnAdd;
        private ComboBox cboElement;
        private GroupBox gbWS;
        private Label lblWSName;
        private Label lblWSType;
        private NortaNo m_GU;
        /// <summary>
        /// The table is shared with the caller's DataSet, not copied, and the grid shows only a
        /// filtered view of it, so AcceptChanges and RejectChanges act on every row, including rows
        /// of other worksheets and elements.
        /// </summary>
        private DataTable m_dtETLogic;
        /// <summary>
        /// This is the first child row of the worksheet through the WSToWSInt relation. Its
        /// ColumnNames string array feeds the Column dropdown and the ColNum index stored after
        /// each edit.
        /// </summary>
        private DataRow m_wsIntRow;
        private DataSet m_dsXchgParams;
        /// <summary>
        /// The worksheet's name and type are written into the hidden key columns of new rows and
        /// used as fixed filter values, so the grid lists only this worksheet's logic.
        /// </summary>
        private string m_wsName;
        private string m_wsType;
        private IContainer components;
        private GroupBox groupBox1;
        private ToolTip toolTip1;
        private UltraGrid ugElementTypes;

        /// <summary>
        /// The steps run in a fixed order. The interface row, name, type and combo items must all
        /// exist before DataSource is assigned, because binding raises InitializeLayout.
        /// InitGridLayout then reads ColumnNames and sets cboElement.SelectedIndex to 0, which
        /// applies the filter. The worksheet row needs at least one child row through WSToWSInt, or
        /// indexing element 0 throws.
        /// </summary>
        public ElementTypeLogic(ref NortaNo GU, ref DataSet dsXchgParams, DataRow wsRow)
        {
            this.InitializeComponent();
            this.m_GU = GU;
            this.m_dsXchgParams = dsXchgParams;
            DataRow[] dataRowArray = wsRow.GetChildRows(XchgParamRelations.WSToWSInt.ToString());
            this.m_wsIntRow = dataRowArray[0];
            this.m_wsName = this.m_GU.stringReader(wsRow[WSColumns.WorksheetName.ToString()]);
            this.m_wsType = this.m_GU.stringReader(wsRow[WSColumns.WorksheetType.ToString()]);
            this.lblWSName.Text = string.Format("Name: {0}", this.m_wsName);
            this.lblWSType.Text = string.Format("Type: {0}", this.m_wsType);
            this.cboElement.Items.Clear();
            this.cboElement.Items.Add(this.m_GU.DevName(E_Num.EL_OLV));
            this.cboElement.Items.Add(this.m_GU.DevName(E_Num.EL_MO));
            this.cboElement.Items.Add(this.m_GU.DevName(E_Num.EL_BREAKER_FA));
            this.cboElement.Items.Add(this.m_GU.DevName(E_Num.EL_BRANCH));
            this.m_dtETLogic = this.m_dsXchgParams.Tables[XchgParamTables.ElementTypeLogic.ToString()];
            this.ugElementTypes.DataSource = this.m_dtETLogic;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides the four key columns and groups the band by LogicID in ascending order; the third
        /// argument of SortedColumns.Add turns on group-by. It also hides the group-by box and
        /// group headers, and places the editable columns in a single column group.
        /// </summary>
        private void InitGridLayout()
        {
            this.ugElementTypes.DisplayLayout.AutoFitColumns = true;
            this.ugElementTypes.DisplayLayout.Bands[0].Columns[ETLogicCols.ColNum.ToString()].Hidden = true;
            this.ugElementTypes.DisplayLayout.Bands[0].Columns[ETLogicCols.WorksheetName.ToString()].Hidden = true;
            this.ugElementTypes.DisplayLayout.Bands[0].Columns[ETLogicCols.InternalType.ToString()].Hidden = true;
            this.ugElementTypes.DisplayLayout.Bands[0].Columns[ETLogicCols.NORRITIXElement.ToString()].Hidden = true;
            // Starts from no column groups, so the Add below creates the only one.
            this.ugElementTypes.DisplayLayout.Bands[0].Groups.Clear();
            this.ugElementTypes.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.ugElementTypes.DisplayLayout.Bands[0].SortedColumns.Add(ETLogicCols.LogicID.ToString(), false, true);
            this.ugElementTypes.DisplayLayout.GroupByBox.Hidden = true;
            UltraGridGroup group = this.ugElementTypes.DisplayLayout.Bands[0].Groups.Add(ETLogicCols.LogicID.ToString());
            this.ugElementTypes.DisplayLayout.Bands[0].Override.AllowGroupMoving = AllowGroupMoving.NotAllowed;
            this.ugElementTypes.DisplayLayout.Bands[0].Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.ugElementTypes.DisplayLayout.Bands[0].GroupHeadersVisible = false;
            this.ugElementTypes.Rows.ExpandAll(true);
            UltraGridColumn column = this.ugElementTypes.DisplayLayout.Bands[0].Columns[ETLogicCols.LogicID.ToString()];
            column.Header.Caption = "Logic ID";
            // The mask allows two digit positions for Logic ID.
            column.MaskInput = "nn";
            column = this.ugElementTypes.DisplayLayout.Bands[0].Columns[ETLogicCols.ColCaption.ToString()];
            column.Header.Caption = "Column";
            column.Style = ColumnStyle.DropDownList;
            ValueList list = new ValueList();
            // ColumnNames is cast straight to string[]. Empty entries are left out of this list,
            // but the ColNum index stored in AfterCellUpdate still counts them as positions.
            string[] strArray = (string[])this.m_wsIntRow[WSInternalColumns.ColumnNames.ToString()];
            foreach (string str in strArray)
            {
                if (str != string.Empty)
                {
                    list.ValueListItems.Add(str);
                }
            }
            column.ValueList = list;
            group.Columns.Add(column);
            column = this.ugElementTypes.DisplayLayout.Bands[0].Columns[ETLogicCols.Op.ToString()];
            column.Header.Caption = "Operator";
            column.Style = ColumnStyle.DropDownList;
            list = new ValueList();
            // Items are the names of Operators values 0 to 6, each used as both value and display
            // text, followed by an empty item for an unset operator.
            for (int i = 0; i < 7; i++)
            {
                list.ValueListItems.Add(((Operators)i).ToString());
            }
            list.ValueListItems.Add(string.Empty);
            column.ValueList = list;
            group.Columns.Add(column);
            column = this.ugElementTypes.DisplayLayout.Bands[0].Columns[ETLogicCols.Value.ToString()];
            column.Header.Caption = "Value";
            group.Columns.Add(column);
            column = this.ugElementTypes.DisplayLayout.Bands[0].Columns[ETLogicCols.Join.ToString()];
            column.Header.Caption = "Join";
            column.Style = ColumnStyle.DropDownList;
            list = new ValueList();
            // Unlike the operator list, each item stores the integer j as its data value and shows
            // the matching JoinOperators name. The empty item lets a condition have no join.
            for (int j = 0; j < 2; j++)
            {
                list.ValueListItems.Add(j, ((JoinOperators)j).ToString());
            }
            list.ValueListItems.Add(string.Empty);
            column.ValueList = list;
            group.Columns.Add(column);
            // Setting the index raises SelectedValueChanged, which applies the worksheet and
            // element filter for the first element.
            this.cboElement.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElementTypeLogic));
            this.ugElementTypes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbWS = new System.Windows.Forms.GroupBox();
            this.lblWSType = new System.Windows.Forms.Label();
            this.lblWSName = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboElement = new System.Windows.Forms.ComboBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ugElementTypes)).BeginInit();
            this.gbWS.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugElementTypes
            // 
            this.ugElementTypes.Location = new System.Drawing.Point(8, 88);
            this.ugElementTypes.Name = "ugElementTypes";
            this.ugElementTypes.Size = new System.Drawing.Size(512, 208);
            this.ugElementTypes.TabIndex = 0;
            this.ugElementTypes.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ugElementTypes_BeforeCellUpdate);
            this.ugElementTypes.AfterCellUpdate += new CellEventHandler(this.ugElementTypes_AfterCellUpdate);
            this.ugElementTypes.BeforeCellActivate += new CancelableCellEventHandler(this.ugElementTypes_BeforeCellActivate);
            this.ugElementTypes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugElementTypes_InitializeLayout);
            this.ugElementTypes.InitializeGroupByRow += new InitializeGroupByRowEventHandler(this.ugElementTypes_InitializeGroupByRow);
            this.ugElementTypes.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugElementTypes_AfterRowInsert);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(424, 304);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(48, 24);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "&Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Click to cancel the customized logic");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(472, 304);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(48, 24);
            this.btnHelp.TabIndex = 22;
            this.btnHelp.Text = "&Help";
            this.toolTip1.SetToolTip(this.btnHelp, "Click to activate the help file");
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(376, 304);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(48, 24);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "&OK";
            this.toolTip1.SetToolTip(this.btnOK, "Click to confirm and close the customized logic window");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbWS
            // 
            this.gbWS.Controls.Add(this.lblWSType);
            this.gbWS.Controls.Add(this.lblWSName);
            this.gbWS.Location = new System.Drawing.Point(8, 8);
            this.gbWS.Name = "gbWS";
            this.gbWS.Size = new System.Drawing.Size(216, 72);
            this.gbWS.TabIndex = 29;
            this.gbWS.TabStop = false;
            this.gbWS.Text = "Worksheet";
            // 
            // lblWSType
            // 
            this.lblWSType.AutoSize = true;
            this.lblWSType.Location = new System.Drawing.Point(8, 48);
            this.lblWSType.Name = "lblWSType";
            this.lblWSType.Size = new System.Drawing.Size(86, 13);
            this.lblWSType.TabIndex = 26;
            this.lblWSType.Text = "Worksheet Type";
            this.lblWSType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWSName
            // 
            this.lblWSName.AutoSize = true;
            this.lblWSName.Location = new System.Drawing.Point(8, 24);
            this.lblWSName.Name = "lblWSName";
            this.lblWSName.Size = new System.Drawing.Size(90, 13);
            this.lblWSName.TabIndex = 25;
            this.lblWSName.Text = "Worksheet Name";
            this.lblWSName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(184, 304);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(48, 24);
            this.btnView.TabIndex = 30;
            this.btnView.Text = "&View";
            this.btnView.Visible = false;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboElement);
            this.groupBox1.Location = new System.Drawing.Point(232, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(160, 72);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ETAP Element";
            // 
            // cboElement
            // 
            this.cboElement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElement.ItemHeight = 13;
            this.cboElement.Location = new System.Drawing.Point(8, 24);
            this.cboElement.Name = "cboElement";
            this.cboElement.Size = new System.Drawing.Size(144, 21);
            this.cboElement.TabIndex = 30;
            this.toolTip1.SetToolTip(this.cboElement, "Specify the element type which customized logic will apply for");
            this.cboElement.SelectedValueChanged += new System.EventHandler(this.cboElement_SelectedValueChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(56, 304);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(48, 24);
            this.btnDelete.TabIndex = 34;
            this.btnDelete.Text = "&Delete";
            this.toolTip1.SetToolTip(this.btnDelete, "Click to delete the existing row");
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(8, 304);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(48, 24);
            this.btnAdd.TabIndex = 36;
            this.btnAdd.Text = "&Add";
            this.toolTip1.SetToolTip(this.btnAdd, "Click to add a new row for a new logic");
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // ElementTypeLogic
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(530, 336);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.gbWS);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.ugElementTypes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ElementTypeLogic";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0x74006";
            this.Text = "Logic for Determining Element Types";
            this.Closing += new CancelEventHandler(this.ElementTypeLogic_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.ugElementTypes)).EndInit();
            this.gbWS.ResumeLayout(false);
            this.gbWS.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // UpdateData pushes an edit still pending in the active cell into the DataTable.
            // Without it, AcceptChanges would run before the last typed value reached the row.
            this.ugElementTypes.UpdateData();
            // AcceptChanges on the whole table makes the edits permanent, so a later RejectChanges
            // can no longer undo them.
            this.m_dtETLogic.AcceptChanges();
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Reverts the rows added, deleted or edited since the dialog opened.
            this.m_dtETLogic.RejectChanges();
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// RejectChanges may already have run from btnCancel_Click, in which case this second call
        /// finds nothing left to revert.
        /// </summary>
        private void ElementTypeLogic_Closing(object sender, CancelEventArgs e)
        {
            // The title-bar close button ends with Cancel too, and reverts the same changes.
            if (base.DialogResult == DialogResult.Cancel)
                this.m_dtETLogic.RejectChanges();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The hidden key columns are filled from the worksheet and the selected element, so
            // the new row matches the active filter and stays visible.
            DataRow row = this.m_dtETLogic.NewRow();
            row.BeginEdit();
            row[ETLogicCols.WorksheetName.ToString()] = this.m_wsName;
            row[ETLogicCols.InternalType.ToString()] = this.m_wsType;
            row[ETLogicCols.NORRITIXElement.ToString()] = this.cboElement.Text;
            // getLogicID runs before Rows.Add, while the active row is still the one the user had
            // selected.
            row[ETLogicCols.LogicID.ToString()] = this.getLogicID();
            row.EndEdit();
            this.m_dtETLogic.Rows.Add(row);
            this.ugElementTypes.Refresh();
            // Because the band is grouped by LogicID, top-level rows are group-by rows, and the
            // cast below depends on that grouping. The last visible one is the group with the
            // highest ID, and its last child's Column cell is activated so editing starts there.
            this.ugElementTypes.Rows[this.ugElementTypes.Rows.FilteredInRowCount - 1].Activate();
            UltraGridGroupByRow activeRow = (UltraGridGroupByRow)this.ugElementTypes.ActiveRow;
            UltraGridRow lastChild = activeRow.GetChild(ChildRow.Last);
            lastChild.Cells[ETLogicCols.ColCaption.ToString()].Activate();
        }

        /// <summary>
        /// When a data row is active, this returns that row's LogicID, so the new row becomes one
        /// more condition of the same rule. Otherwise (no active row, or a group-by row active) it
        /// takes Max(LogicID) over rows of this worksheet, type and element and adds one; with IDs
        /// 1 and 3 present it returns 4.
        /// </summary>
        private int getLogicID()
        {
            int logicID;
            if ((this.ugElementTypes.ActiveRow != null) && !(this.ugElementTypes.ActiveRow is UltraGridGroupByRow))
            {
                logicID = -1;
                if (this.ugElementTypes.ActiveRow != null)
                {
                    if (this.ugElementTypes.ActiveRow is UltraGridGroupByRow)
                    {
                        UltraGridGroupByRow row = (UltraGridGroupByRow)this.ugElementTypes.ActiveRow;
                        logicID = this.m_GU.intReader(row.Value);
                    }
                    else
                    {
                        logicID = this.m_GU.intReader(this.ugElementTypes.ActiveRow.Cells[ETLogicCols.LogicID.ToString()].Value);
                    }
                    return logicID;
                }
                if (this.ugElementTypes.Rows.FilteredInRowCount == 0)
                {
                    logicID = 1;
                    return logicID;
                }
                using (RowEnumerator enumerator = this.ugElementTypes.Rows.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        UltraGridRow current = enumerator.Current;
                        if (current is UltraGridGroupByRow)
                        {
                            logicID = this.m_GU.intReader(((UltraGridGroupByRow)current).Value);
                        }
                    }
                }
                return logicID;
            }
            // The values are escaped because DataTable filter expressions delimit strings with
            // single quotes.
            string filter = string.Format("WorksheetName='{0}' AND InternalType='{1}' AND NORRITIXElement='{2}'", escapeFilterValue(this.m_wsName), escapeFilterValue(this.m_wsType), escapeFilterValue(this.cboElement.Text));
            // Compute returns DBNull when no row matches, and intReader converts the result before
            // the increment.
            object itemValue = this.m_dtETLogic.Compute("Max(LogicID)", filter);
            logicID = this.m_GU.intReader(itemValue) + 1;
            return logicID;
        }

        /// <summary>
        /// Doubles each single quote so it reads as a literal inside a quoted filter value; A'B
        /// becomes A''B. Null is returned unchanged, and string.Format prints it as an empty
        /// string.
        /// </summary>
        private static string escapeFilterValue(string value)
        {
            return (value == null) ? value : value.Replace("'", "''");
        }

        private void ugElementTypes_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            this.InitGridLayout();
        }

        /// <summary>
        /// Only a data row can be deleted; both no selection and a selected group-by row get the
        /// same message.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.ugElementTypes.ActiveRow == null)
            {
                MessageBox.Show("Select a row to delete before pressing the Delete button.");
            }
            else if (this.ugElementTypes.ActiveRow is UltraGridGroupByRow)
            {
                MessageBox.Show("Select a row to delete before pressing the Delete button.");
            }
            else
            {
                DialogResult result = MessageBox.Show("Delete selected row?", "Delete Row", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Deleting through the bound DataRowView reaches the exact table row behind
                    // the grid row. DataRow.Delete only marks rows that existed at the last
                    // AcceptChanges, so Cancel can restore them; rows added since then are removed
                    // at once.
                    DataRowView view = this.ugElementTypes.ActiveRow.ListObject as DataRowView;
                    if (view != null)
                    {
                        view.Row.Delete();
                    }
                    else
                    {
                        this.m_dtETLogic.Rows[this.ugElementTypes.ActiveRow.Index].Delete();
                    }
                    this.ugElementTypes.Refresh();
                }
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
        }

        private void ugElementTypes_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
        }

        private void ugElementTypes_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
        }

        private void cboElement_SelectedValueChanged(object sender, EventArgs e)
        {
            this.setFilterConditions();
        }

        /// <summary>
        /// AllRowsInBand applies the band's column filters across every group-by group. Only the
        /// element condition is cleared before the new element is added, so switching the combo
        /// replaces the element filter while name and type stay fixed to this worksheet.
        /// </summary>
        private void setFilterConditions()
        {
            this.ugElementTypes.DisplayLayout.Bands[0].Override.RowFilterMode = RowFilterMode.AllRowsInBand;
            this.ugElementTypes.DisplayLayout.Bands[0].ColumnFilters[ETLogicCols.NORRITIXElement.ToString()].FilterConditions.Clear();
            this.ugElementTypes.DisplayLayout.Bands[0].ColumnFilters[ETLogicCols.WorksheetName.ToString()].FilterConditions.Add(FilterComparisionOperator.Equals, this.m_wsName);
            this.ugElementTypes.DisplayLayout.Bands[0].ColumnFilters[ETLogicCols.InternalType.ToString()].FilterConditions.Add(FilterComparisionOperator.Equals, this.m_wsType);
            this.ugElementTypes.DisplayLayout.Bands[0].ColumnFilters[ETLogicCols.NORRITIXElement.ToString()].FilterConditions.Add(FilterComparisionOperator.Equals, this.cboElement.Text);
        }

        private void ugElementTypes_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
        }

        /// <summary>
        /// Keeps the hidden ColNum in step with the chosen column by storing the caption's position
        /// in the full ColumnNames array, empty entries included. With names {"A", "", "B"},
        /// choosing B stores 2, and a value not found in the array stores -1.
        /// </summary>
        private void ugElementTypes_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == ETLogicCols.ColCaption.ToString())
            {
                string[] strArray = (string[])this.m_wsIntRow[WSInternalColumns.ColumnNames.ToString()];
                e.Cell.Row.Cells[ETLogicCols.ColNum.ToString()].Value = Array.IndexOf(strArray, e.Cell.Value);
            }
        }

        private void ugElementTypes_InitializeGroupByRow(object sender, InitializeGroupByRowEventArgs e)
        {
            // Group rows then read as the column caption and the group value, for example "Logic
            // ID : 2" for rule 2.
            this.ugElementTypes.DisplayLayout.Bands[0].Override.GroupByRowDescriptionMask = "[caption] : [value]";
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The form's Tag, set in InitializeComponent, is parsed as a hexadecimal number and
            // passed with the window handle to NORRITIXHelp.
            string tag = base.Tag.ToString();
            NortaNo.NORRITIXHelp(base.Handle, Convert.ToUInt64(tag, 0x10));
        }
    }
}

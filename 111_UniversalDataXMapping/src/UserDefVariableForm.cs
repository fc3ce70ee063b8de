/*
 * Shows an editable two-column grid of user-defined variables, each a name and its mapping logic,
 * and writes the edits back into defs.DefList when OK is pressed. The constructor copies DefList
 * into a DataTable padded to at least six rows, binds it to a grouping grid with Excel-style
 * filtering, and draws the logic column through an "rtf" cell model. Names found in
 * mappedUserDefVar are greyed out, locked and kept from deletion. Each new name is checked against
 * the other rows for a case-insensitive duplicate. Editing a rich-text cell attaches an
 * autocomplete popup fed from props.PropList and FunctionsColl.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;

using Syncfusion.GridHelperClasses;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Grouping;
using TalviRix;
using CalneTor;
using System.Data;
using System.Drawing;

namespace Universal_DataX_Mapping
{
    public class UserDefVariableForm : Universal_DataX_Mapping.UMForm
    {
        /// <summary>
        /// The constructor reads DefList once to fill the grid, and okButton_Click clears and
        /// refills the same DefList.
        /// </summary>
        CalneTor.UserDefinition defs;
        /// <summary>
        /// The names in PropList become the autocomplete suggestions again each time a rich-text
        /// cell starts editing.
        /// </summary>
        CalneTor.DataBaseProp props;
        /// <summary>
        /// Holds the names already in use by mappings. This form only reads it, to lock those rows
        /// in the grid and to block their deletion.
        /// </summary>
        HashSet<string> mappedUserDefVar;
        /// <summary>
        /// Wired to the grid in the constructor, and cleared in okButton_Click before rows are read
        /// so that rows hidden by a filter are still saved.
        /// </summary>
        GridExcelFilter filter;
        CustomMessageBox msgBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button deleteButton;
        private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl gridGroupingControl1;
        /// <summary>
        /// Backing store for FunctionsColl, which SetAutoComplete passes to the popup as its
        /// function list; it stays null unless the caller sets it.
        /// </summary>
        System.Collections.Specialized.StringCollection ch;
        System.Collections.Specialized.StringCollection ci;
        public System.Collections.Specialized.StringCollection FunctionsColl
        {
            get { return ch; }
            set { ch = value; }
        }
         
        public System.Collections.Specialized.StringCollection UserDefColl
        {
            get { return ci; }
            set { ci = value; }
        }
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The fields must be set before FillGridGroupingControl reads defs. Binding must come
        /// after InitializeComponent creates the grid and before the filter loop, because the
        /// descriptor columns come from the bound table.
        /// </summary>
        public UserDefVariableForm(CalneTor.UserDefinition defs, CalneTor.DataBaseProp props, HashSet<string> mappedUserDefVar)
        {
            this.defs = defs;
            this.props = props;
            this.mappedUserDefVar = mappedUserDefVar;
            this.Text = "User Defined Variable";
            InitializeComponent();
            SetEventHandler();
            FillGridGroupingControl();
            filter = new GridExcelFilter();

            // Every bound column, Name and Mapping Logic, gets an Excel-style filter dropdown.
            foreach (GridColumnDescriptor desc in this.gridGroupingControl1.TableDescriptor.Columns)
                desc.AllowFilter = true;
            filter.WireGrid(this.gridGroupingControl1);

            // Registers the "rtf" cell type that QueryCellStyleInfo assigns to the logic column;
            // without it that cell type name has no model.
            this.gridGroupingControl1.TableModel.CellModels.Add("rtf", new RichTextInCellModel(this.gridGroupingControl1.TableModel));
            // No horizontal scrolling, because TableModel_QueryColWidth sizes the columns to fill
            // the control's width.
            this.gridGroupingControl1.TableControl.HScrollBehavior = GridScrollbarMode.Disabled;
            this.gridGroupingControl1.TableModel.Options.ShowCurrentCellBorderBehavior = GridShowCurrentCellBorder.GrayWhenLostFocus;
            this.ResizeRedraw = true;
            msgBox = new CustomMessageBox();
        }

        /// <summary>
        /// Creates the tooltip box held by the base form on first request and returns the same
        /// instance after that.
        /// </summary>
        public override RichTextBoxTooltip RTB()
        {
            if (tooltipRTB == null)
                tooltipRTB = new RichTextBoxTooltip();
            return tooltipRTB;
        }

        /// <summary>
        /// Creates the popup on first request. An instance made here gets no DropDownClosed or
        /// item-selected handlers; those are attached only when the start-editing handler creates
        /// it.
        /// </summary>
        public override AutoCompleteCustom AutoComplete()
        {
            if (autoComplete1 == null)
                autoComplete1 = new AutoCompleteCustom();
            return autoComplete1;
        }
       
        /// <summary>
        /// Called once from the constructor; calling it again would attach every handler a second
        /// time.
        /// </summary>
        private void SetEventHandler()
        {
            addButton.Click += new EventHandler(addButton_Click); 
            deleteButton.Click += new EventHandler(deleteButton_Click); 
            cancelButton.Click += new EventHandler(cancelButton_Click);
            okButton.Click += new EventHandler(okButton_Click);
            this.gridGroupingControl1.TableModel.QueryColWidth += new GridRowColSizeEventHandler(TableModel_QueryColWidth);
            this.gridGroupingControl1.QueryCellStyleInfo += new GridTableCellStyleInfoEventHandler(gridGroupingControl1_QueryCellStyleInfo);
            this.gridGroupingControl1.TableControlCurrentCellStartEditing += new GridTableControlCancelEventHandler(gridGroupingControl1_TableControlCurrentCellStartEditing);
            this.gridGroupingControl1.TableControlResizingRows += new GridTableControlResizingRowsEventHandler(gridGroupingControl1_TableControlResizingRows);
            this.gridGroupingControl1.TableControlCurrentCellValidating += new GridTableControlCancelEventHandler(gridGroupingControl1_TableControlCurrentCellValidating);
            this.gridGroupingControl1.SelectedRecordsChanged += new Syncfusion.Grouping.SelectedRecordsChangedEventHandler(gridGroupingControl1_SelectedRecordsChanged); 
        }


        /// <summary>
        /// Only the first selected record decides the button state. Selecting a mapped name such as
        /// one in mappedUserDefVar disables Delete, while a blank or unmapped name enables it.
        /// </summary>
        void gridGroupingControl1_SelectedRecordsChanged(object sender, Syncfusion.Grouping.SelectedRecordsChangedEventArgs e)
        {
            SelectedRecordsCollection selectedRecords = this.gridGroupingControl1.Table.SelectedRecords;
            if (selectedRecords.Count > 0)
            {
                 SelectedRecord record =  selectedRecords[0];
                  string name =  record.Record["Name"].ToString();
                  if (!string.IsNullOrEmpty(name) && mappedUserDefVar.Contains(name))
                      deleteButton.Enabled = false;
                  else
                      deleteButton.Enabled = true;
            }
        }

        /// <summary>
        /// Auto-fit never makes a row shorter than 17 pixels; a fitted height of 12 becomes 17, and
        /// 20 stays 20.
        /// </summary>
        void gridGroupingControl1_TableControlResizingRows(object sender, GridTableControlResizingRowsEventArgs e)
        {
            if (e.Inner.Reason == GridResizeCellsReason.AutoFitCell)
            {
                if (e.Inner.Height < 17)
                    e.Inner.Height = 17;
            }
        }

        /// <summary>
        /// While the popup is open, Enter only marks the cursor as moved and is marked handled, so
        /// the grid does not act on it.
        /// </summary>
        void gridGroupingControl1_TableControlCurrentCellKeyPress(object sender, GridTableControlKeyPressEventArgs e)
        {
            if (autoComplete1 != null && autoComplete1.IsDropDownShowing())
            {
                if (e.Inner.KeyChar == (char)13)
                {
                    autoComplete1.CurrentCursorPositionMoved = true;
                    e.Inner.Handled = true;
                }

            }

        }

        /// <summary>
        /// While the popup is open, Down and Up move its selection within 0 to Rows.Count-1 and are
        /// swallowed; with 3 rows, Down at index 2 stays at 2. Left and right only flag cursor
        /// movement and still reach the grid.
        /// </summary>
        void gridGroupingControl1_TableControlCurrentCellKeyDown(object sender, GridTableControlKeyEventArgs e)
        {
            if (autoComplete1 != null && autoComplete1.IsDropDownShowing())
            {
                if (e.Inner.KeyValue == 40)     // Down
                {
                    if (autoComplete1.SelectedIndex < autoComplete1.TableData.Rows.Count-1)
                        autoComplete1.SelectedIndex = autoComplete1.SelectedIndex + 1;
                    e.Inner.Handled = true;
                }
                else if (e.Inner.KeyValue == 38)     // Up
                {
                    if (autoComplete1.SelectedIndex >0)
                        autoComplete1.SelectedIndex = autoComplete1.SelectedIndex - 1;
                    e.Inner.Handled = true;
                }
                else if (e.Inner.KeyValue == 39 || e.Inner.KeyValue == 37) // Right or left
                {
                    autoComplete1.CurrentCursorPositionMoved = true;
                }
            }

        }

        /// <summary>
        /// Row index 1 is the header; column 1 holds Name and column 2 holds Mapping Logic. A
        /// mapped name gets a disabled, grey Name cell without buttons.
        /// </summary>
        void gridGroupingControl1_QueryCellStyleInfo(object sender, GridTableCellStyleInfoEventArgs e)
        {
            if (e.TableCellIdentity.RowIndex != 1)//Not Header panel
            {
                if (e.TableCellIdentity.ColIndex == 1)//Name Column
                {
                    if (e.Style.CellValue != null)
                    {
                        string cellValue = e.Style.CellValue.ToString();
                        if (!string.IsNullOrEmpty(cellValue) && mappedUserDefVar.Contains(cellValue))
                        {
                            e.Style.Enabled = false;
                            e.Style.BackColor = Color.LightGray;
                            e.Style.ShowButtons = GridShowButtons.Hide;
                        }
                    }
                }

                else if (e.TableCellIdentity.ColIndex == 2) //Mapping Logic
                {
                    e.Style.CellType = "rtf"; // Syntax coloring on mapping logic column of DataX mapping grid
                    // Looks up the style of the Name cell in the same row. A locked row then shows
                    // grey across both columns, though only its Name cell is disabled.
                    GridStyleInfo style = e.TableCellIdentity.Data[e.TableCellIdentity.RowIndex, e.TableCellIdentity.ColIndex - 1];
                    e.Style.BackColor = style.BackColor;
                }
            }
        }

        /// <summary>
        /// Acts only when the cell being edited uses the rich-text renderer. The popup and its two
        /// handlers are created on the first such edit, and the popup is then rebound to the
        /// editing control on every edit.
        /// </summary>
        void gridGroupingControl1_TableControlCurrentCellStartEditing(object sender, GridTableControlCancelEventArgs e)
        {
            if (e.TableControl.Model.CurrentCellInfo.CellView is RichTextInCellRenderer)
            {
                if (this.autoComplete1 == null)
                {
                    this.autoComplete1 = new AutoCompleteCustom();
                    this.autoComplete1.DropDownClosed += new PopupClosedEventHandler(autoComplete1_DropDownClosed);
                    this.autoComplete1.AutoCompleteItemSelected += new AutoCompleteItemEventHandler(autoComplete1_AutoCompleteItemSelected);

                }
                SetAutoComplete(e.TableControl.Model.CurrentCellInfo.CellView.Control);
                     
            }
        }

        /// <summary>
        /// Commits a rich-text edit when its editing control loses focus, then hides the tooltip if
        /// it is showing.
        /// </summary>
        void gridGroupingControl1_TableControlCurrentCellControlLostFocus(object sender, GridTableControlControlEventArgs e)
        {
            if (e.TableControl.CurrentCell.Renderer is RichTextInCellRenderer)
            {
                e.TableControl.CurrentCell.ConfirmChanges();
            }
            if (tooltipRTB.Visible) tooltipRTB.Visible = false;
        }

        /// <summary>
        /// Saves the caret position before confirming and reactivating a rich-text cell, and
        /// restores it afterwards, so the click does not move the caret.
        /// </summary>
        void gridGroupingControl1_TableControlCellClick(object sender, GridTableControlCellClickEventArgs e)
        {
            RichTextInCellRenderer cRender = e.TableControl.CurrentCell.Renderer as RichTextInCellRenderer;
            GridOriginalTextBoxControl textbox = null; int selectionPos = 0;
            if (cRender != null)
            {
                textbox = cRender.textBoxControl;
                selectionPos = textbox.SelectionStart;
                if (!e.TableControl.CurrentCell.IsEditing)
                    e.TableControl.CurrentCell.ConfirmChanges();
                e.TableControl.CurrentCell.Reactivate();
                textbox.SelectionStart = selectionPos;
            }
        }

        /// <summary>
        /// When the current cell is in the Mapping Logic column, copies the renderer's text into
        /// that record's field and repaints the cell.
        /// </summary>
        private void gridGroupingControl1_TableControlCurrentCellChanged(object sender, GridTableControlEventArgs e)
        {
            e.TableControl.BorderStyle = BorderStyle.None;
            GridCurrentCell cCell = e.TableControl.CurrentCell;
            GridTableCellStyleInfo style = e.TableControl.Model[cCell.RowIndex, cCell.ColIndex];
            if (style.TableCellIdentity.Column != null && style.TableCellIdentity.Column.MappingName.Equals("Mapping Logic"))
            {
                string str = cCell.Renderer.ControlText;
                GridRecordRow rRow = style.TableCellIdentity.DisplayElement as GridRecordRow;
                rRow.ParentRecord.SetValue("Mapping Logic", str);
                cCell.Refresh();
            }
        }
        /// <summary>
        /// Builds a new suggestion list on each call, so props added since the last edit are
        /// offered. The same collection serves as both DataSource and PropsCollection.
        /// </summary>
        private void SetAutoComplete(Control textbox)
        {
            autoComplete1.ParentForm = textbox;
            StringCollection stringcol = new StringCollection();
            foreach (CalneTor.DBProp dbprop in props.PropList)
                stringcol.Add(dbprop.Name);
            autoComplete1.DataSource = stringcol;
            autoComplete1.PropsCollection = stringcol;
            autoComplete1.FunctionCollection = FunctionsColl; 
            // Keeps the popup open when Tab is pressed.
            autoComplete1.AutoCompletePopup.CloseOnTab = false;
            autoComplete1.SetAutoComplete(textbox,AutoCompleteModes.Suggest);
            

        }
        /// <summary>
        /// Rows beyond the number of defs stay blank: 2 defs give 6 rows with 4 of them empty,
        /// while 9 defs give 9 filled rows.
        /// </summary>
        private void FillGridGroupingControl()
        {
            DataTable table = CreateTable(defs.DefList.Count);
            DataRow dataRow; int row = 0;
            foreach (UserDef userDef in defs.DefList)
            {
                dataRow = table.Rows[row];
                dataRow["Name"] = userDef.Name;
                dataRow["Mapping Logic"] = userDef.MappingLogic;
                row++;
            }
            this.gridGroupingControl1.DataSource = table;
        }

        /// <summary>
        /// The row count is raised to at least 6 so the grid never opens nearly empty. Both columns
        /// keep the default string type.
        /// </summary>
        private DataTable CreateTable(int rowCount)
        {
            if (rowCount < 6)
                rowCount = 6;
            DataTable table = new DataTable("UserDefined");
            DataRow dataRow;
            DataColumn dc = new DataColumn();

            dc.ColumnName = "Name";
            dc.ReadOnly = false;
            table.Columns.Add(dc);
            dc = new DataColumn();

            dc.ColumnName = "Mapping Logic";
            table.Columns.Add(dc);

            for (int i = 0; i < rowCount; i++)
            {
                dataRow = table.NewRow();
                table.Rows.Add(dataRow);
            }
            return table;
        }

        /// <summary>
        /// Column 0 is the 15-pixel row header. The remaining width is split 25/75; for a control
        /// 415 wide, width is 400, so Name gets 100 and logic gets 300 minus the vertical scrollbar
        /// width when it shows.
        /// </summary>
        private void TableModel_QueryColWidth(object sender, GridRowColSizeEventArgs e)
        {
            int width = this.gridGroupingControl1.TableControl.Width- 15;

            if (e.Index == 0)
                e.Size = 15;

            if (e.Index == 1)
                e.Size = Convert.ToInt32(width * 0.25);

            else if (e.Index == 2)
            {
                int ScrVsibelWidth = 0;
                if (this.gridGroupingControl1.TableControl.VScroll)
                    ScrVsibelWidth = SystemInformation.VerticalScrollBarWidth;
                e.Size = Convert.ToInt32(width * 0.75) - ScrVsibelWidth;
            }
            // Marking the event handled makes the grid use these sizes instead of its own.
            e.Handled = true;
        }
       
       

        /// <summary>
        /// The button's DialogResult is OK in the designer, so a modal caller sees OK after this
        /// handler rebuilds DefList.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            filter.ClearFilters(this.gridGroupingControl1);
            defs.DefList.Clear();
            // Row 1 is the header, so data rows run from 2 to RowCount inclusive, in the grid's
            // display order.
            for (int row = 2; row < this.gridGroupingControl1.TableModel.RowCount + 1; row++)
            {
                CalneTor.UserDef userDef = new CalneTor.UserDef();
                string iName = ((Syncfusion.Windows.Forms.Grid.GridStyleInfo)(this.gridGroupingControl1.TableModel[row, 1])).CellValue.ToString(); 
                // Rows with a blank or whitespace name, including the padding rows, are dropped,
                // together with any logic typed next to them.
                if (!string.IsNullOrEmpty(iName) && !string.IsNullOrWhiteSpace(iName))
                {
                    userDef.Name = iName;
                    iName = ((Syncfusion.Windows.Forms.Grid.GridStyleInfo)(this.gridGroupingControl1.TableModel[row, 2])).CellValue.ToString(); ;
                    userDef.MappingLogic = iName;
                    defs.DefList.Add(userDef);
                }


            }
            this.Close();
        }

        /// <summary>
        /// Closes without touching defs; the designer gives this button DialogResult Cancel.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }


        private void deleteButton_Click(object sender, System.EventArgs e)
        {
            // Acts on the current record rather than the selection, and refuses mapped names even
            // if the button was left enabled.
            Syncfusion.Grouping.Record record = this.gridGroupingControl1.Table.CurrentRecord;
            if (record != null)
            {
                int index = this.gridGroupingControl1.Table.Records.IndexOf(record);
                string name = record["Name"].ToString();
                if (!string.IsNullOrEmpty(name) && mappedUserDefVar.Contains(name))
                    return;
                string mappingline = record["Mapping Logic"].ToString();
                // Finds the DataRow by its values rather than by grid position, because the grid's
                // record order can differ from the table's after sorting or filtering.
                DataTable table = gridGroupingControl1.DataSource as DataTable;
                if (table != null)
                {
                    DataRow[] dRows;
                    // A blank-name row is matched on an empty or null name plus its logic text, if
                    // any. Single quotes are doubled to stay valid inside the Select expression.
                    if (string.IsNullOrEmpty(name))
                    {
                        string filter = "(Name = '' OR Name IS NULL)";
                        if (!string.IsNullOrEmpty(mappingline))
                            filter = filter + " AND [Mapping Logic] = '" + mappingline.Replace("'", "''") + "'";
                        dRows = table.Select(filter);
                    }
                    else
                        dRows = table.Select("Name = '" + name.Replace("'", "''") + "'");
                    if (dRows.Count() > 0)
                    {
                        // Only the first match is removed; of two blank rows with identical logic,
                        // just one goes.
                        dRows[0].Delete();
                    }
                }
                // Commits the deletion so the row leaves table.Rows instead of staying as a
                // deleted row.
                table.AcceptChanges();
            }
        }
        private void addButton_Click(object sender, System.EventArgs e)
        {
            AddRow();
            // Moves the current cell to the last grid row and scrolls it into view.
            this.gridGroupingControl1.TableControl.CurrentCell.MoveTo(this.gridGroupingControl1.TableModel.RowCount, 0);
            this.gridGroupingControl1.TableControl.CurrentCell.Grid.ScrollCellInView(this.gridGroupingControl1.TableModel.RowCount, 0);
        }

        /// <summary>
        /// Appends one empty row and commits it, so the new row holds no pending change.
        /// </summary>
        private void AddRow()
        {
            DataTable table = gridGroupingControl1.DataSource as DataTable;
            if (table != null)
            {

                DataRow newRow = table.NewRow();

                table.Rows.Add(newRow);
            }

            table.AcceptChanges();
        }

        /// <summary>
        /// Checks a new name in the Name column against every other data row, ignoring case.
        /// </summary>
        void gridGroupingControl1_TableControlCurrentCellValidating(object sender, GridTableControlCancelEventArgs e)
        {
            int cRowIndex = this.gridGroupingControl1.TableControl.CurrentCell.RowIndex;
            int cColIndex = this.gridGroupingControl1.TableControl.CurrentCell.ColIndex;
            if (cColIndex == 1 && cRowIndex != 1)//Name Column with out header
            {
                GridTextBoxCellRenderer cRender = (GridTextBoxCellRenderer)this.gridGroupingControl1.TableControl.CurrentCell.Renderer;
                // The check runs whenever the typed text is not empty.
                if (!string.IsNullOrEmpty(cRender.ControlText) || !string.IsNullOrWhiteSpace(cRender.ControlText))
                {
                    for (int row = 2; row < this.gridGroupingControl1.TableModel.RowCount + 1; row++)
                    {
                        // Typing "total" while another row already holds "Total" counts as a
                        // duplicate.
                        if (row != cRowIndex && this.gridGroupingControl1.TableModel[row, 1].Text.ToLower().Equals(cRender.ControlText.ToLower()))
                        {
                            // Cancelling validation keeps the editor open on the rejected text.
                            // The dialog names the existing entry it clashes with.
                            e.Inner.Cancel = true;
                            msgBox.ShowCustomDialog(CustomMsgEnum.DuplicateValue, string.Empty, this, gridGroupingControl1.TableModel[row, 1].Text);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On F1, parses the form's Tag, set at the end of InitializeComponent, as hexadecimal and
        /// passes it with the window handle to the help call. The key is still passed to the base
        /// class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //F1 help context helps
            if (keyData == Keys.F1)
            {
                string formUniqueCode = this.Tag.ToString();
                CalneTor.Utils.ETAPHelp(this.Handle, Convert.ToUInt64(formUniqueCode, 16));
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Disposes the designer container when disposing explicitly, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.gridGroupingControl1 = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(305, 277);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(386, 277);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // addButton
            // 
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.addButton.Location = new System.Drawing.Point(22, 277);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 3;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.deleteButton.Location = new System.Drawing.Point(103, 277);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(75, 23);
            this.deleteButton.TabIndex = 4;
            this.deleteButton.Text = "Delete";
            this.deleteButton.UseVisualStyleBackColor = true;
            // 
            // gridGroupingControl1
            // 
            this.gridGroupingControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGroupingControl1.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingControl1.Location = new System.Drawing.Point(13, 13);
            this.gridGroupingControl1.Name = "gridGroupingControl1";
            this.gridGroupingControl1.NestedTableGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.gridGroupingControl1.NestedTableGroupOptions.ShowCaption = false;
            this.gridGroupingControl1.NestedTableGroupOptions.ShowCaptionPlusMinus = false;
            this.gridGroupingControl1.Size = new System.Drawing.Size(476, 258);
            this.gridGroupingControl1.TabIndex = 5;
            this.gridGroupingControl1.TableDescriptor.TopLevelGroupOptions.ShowSummaries = false;
            this.gridGroupingControl1.TableOptions.AllowDragColumns = false;
            this.gridGroupingControl1.TableOptions.AllowMultiColumnSort = false;
            this.gridGroupingControl1.TableOptions.ListBoxSelectionColorOptions = Syncfusion.Windows.Forms.Grid.Grouping.GridListBoxSelectionColorOptions.ChangeBackColorOnly;
            this.gridGroupingControl1.TableOptions.ListBoxSelectionCurrentCellOptions = Syncfusion.Windows.Forms.Grid.Grouping.GridListBoxSelectionCurrentCellOptions.Default;
            this.gridGroupingControl1.TableOptions.ShowRecordPlusMinus = false;
            this.gridGroupingControl1.TableOptions.ShowRowHeader = true;
            this.gridGroupingControl1.Text = "gridGroupingControl1";
            this.gridGroupingControl1.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.gridGroupingControl1.TopLevelGroupOptions.ShowCaption = false;
            this.gridGroupingControl1.VersionInfo = "11.103.0.21";
            // 
            // UserDefVariableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 312);
            this.Controls.Add(this.gridGroupingControl1);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "UserDefVariableForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Defined Variable";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingControl1)).EndInit();
            this.ResumeLayout(false);

            Tag = "0X80003";

        }
        #endregion
    }
}

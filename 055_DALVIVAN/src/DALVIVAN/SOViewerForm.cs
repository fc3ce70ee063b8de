/*
 * Shows switching optimization results inside a user control, as two bottom-aligned tabs: a losses
 * grid per feeder and an actions grid per switching device. Callers construct the control and call
 * Initialize with a window handle. They then add rows with AddFeederItem and AddActionItem, and
 * finish with UpdateLossesTotal and UpdateActionTabLabel. ClearAllResult empties both grids.
 * Action status cells hold the text "Closed" or "Open", and the tab count, the difference filter
 * and the cell colouring all compare those two cells as strings. The same initial-load-flow flag
 * goes to both adding and totalling, so initial and gain cells are blank or filled together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Concurrent;
namespace DALVIVAN
{
    public partial class SOViewerForm : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageLosses;
        private System.Windows.Forms.TabPage tabPageActions;
        private System.Windows.Forms.CheckBox checkBoxDifference;
        /// <summary>
        /// Losses grid with columns Groups, Feeder, initial kW, final kW and gain kW, in that
        /// order, as added in InitializeComponent.
        /// </summary>
        private MelraTo.MfcDialogFilterGridView dataGridViewLosses;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Losses_Groups;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Losses_Feeder;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Losses_InitialkW;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Losses_FinalkW;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Losses_GainkW;
        /// <summary>
        /// Actions grid whose two status columns drive the tab count, the difference filter and the
        /// red or gray colouring.
        /// </summary>
        private MelraTo.MfcDialogFilterGridView dataGridViewActions;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Actions_Groups;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Actions_SwitchingDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Actions_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Actions_StatusInitial;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Actions_StatusFinal;
        /// <summary>
        /// Holds designer components so that Dispose can release them; stays null unless the
        /// designer adds any.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public SOViewerForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must run after the constructor, because it changes columns that InitializeComponent
        /// creates; hWnd is passed unchanged to both grids' InitializeFilters.
        /// </summary>
        public void Initialize(IntPtr hWnd)
        {
            //some configurations of the datagridview
            this.dataGridViewLosses.RowHeadersVisible = false;
            this.dataGridViewLosses.AllowUserToAddRows = false;
            this.dataGridViewLosses.AllowUserToOrderColumns = true;
            this.dataGridViewLosses.AllowUserToDeleteRows = false;
            this.dataGridViewLosses.InitializeFilters(hWnd);

            this.dataGridViewActions.RowHeadersVisible = false;
            this.dataGridViewActions.AllowUserToAddRows = false;
            this.dataGridViewActions.AllowUserToOrderColumns = true;
            this.dataGridViewActions.AllowUserToDeleteRows = false;
            this.dataGridViewActions.InitializeFilters(hWnd);

            Int32 i = 0;
            // Every action column gets a width of 60, a centered header and read-only cells, so
            // values come only from the Add methods.
            for (i = 0; i < this.dataGridViewActions.Columns.Count; i++)
            {
                this.dataGridViewActions.Columns[i].Width = 60;
                //center the headers
                this.dataGridViewActions.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //readonly
                this.dataGridViewActions.Columns[i].ReadOnly = true;
            }


            for (i = 0; i < this.dataGridViewLosses.Columns.Count; i++)
            {
                this.dataGridViewLosses.Columns[i].Width = 60;
                //center the headers
                this.dataGridViewLosses.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //readonly
                this.dataGridViewLosses.Columns[i].ReadOnly = true;
            }
        }
        public void ClearAllResult()
        {
            this.dataGridViewLosses.ClearEverything();
            this.dataGridViewActions.ClearEverything();

        }
        /// <summary>
        /// One switching device's state before and after optimization; the two booleans become
        /// "Closed" for true and "Open" for false.
        /// </summary>
        public class SOViewerActionItem
        {
            public String m_group;
            public String m_device;
            public String m_deviceType;
            public Boolean m_closedInitial;
            public Boolean m_closedFinal;
        }
        //add one item to the data grid view
        public void AddActionItem( SOViewerActionItem item)
        {
            // Rows.Add returns the new row's index, which is then used to fill cells by column
            // index rather than by position.
            Int32 index = this.dataGridViewActions.Rows.Add();
            DataGridViewRow row = this.dataGridViewActions.Rows[index];
            row.Cells[this.Column_Actions_Groups.Index].Value = item.m_group;
            row.Cells[this.Column_Actions_SwitchingDevice.Index].Value = item.m_device;
            row.Cells[this.Column_Actions_Type.Index].Value = item.m_deviceType;

            if (item.m_closedInitial)
                row.Cells[this.Column_Actions_StatusInitial.Index].Value = "Closed";
            else
                row.Cells[this.Column_Actions_StatusInitial.Index].Value = "Open";
            if (item.m_closedFinal)
                row.Cells[this.Column_Actions_StatusFinal.Index].Value = "Closed";
            else
                row.Cells[this.Column_Actions_StatusFinal.Index].Value = "Open";
            DataGridViewCell cell = row.Cells[this.Column_Actions_StatusFinal.Index];

            // Bold marks a device whose state changed; for example, initial true and final false
            // shows "Open" in bold.
            if (item.m_closedInitial == item.m_closedFinal)
            {
                row.Cells[this.Column_Actions_StatusFinal.Index].Style.Font = new Font(cell.InheritedStyle.Font,FontStyle.Regular);
            }
            else
            {
                row.Cells[this.Column_Actions_StatusFinal.Index].Style.Font = new Font(cell.InheritedStyle.Font, FontStyle.Bold);
            }
        }
        //update number of actions
        public void UpdateActionTabLabel()
        {
            Int32 numOfAction = 0;

            for (Int32 i = 0; i < this.dataGridViewActions.Rows.Count; i++)
            {
                DataGridViewRow row = this.dataGridViewActions.Rows[i];
                object valueInitial = row.Cells[Column_Actions_StatusInitial.Index].Value;
                object valueFinal = row.Cells[Column_Actions_StatusFinal.Index].Value;
                
                // Comparing the stored strings gives the same result as comparing the original
                // booleans, because each boolean maps to exactly one string.
                if (!(valueInitial.ToString() == valueFinal.ToString()))//ended up different
                {
                    ++numOfAction;
                }
            }
            String strText = String.Format("{0} Action(s)", numOfAction);
            this.tabPageActions.Text = strText;
        }
        /// <summary>
        /// Puts the configuration names on a second header line, so originalConfig "A" gives the
        /// header "Initial" with "(A)" below it.
        /// </summary>
        public void UpdateActionColumnName(String originalConfig, String currentConfig)
        {
            Column_Actions_StatusInitial.HeaderText = String.Format("Initial\n({0})", originalConfig);
            Column_Actions_StatusFinal.HeaderText = String.Format("Final\n({0})", currentConfig);
        }
        public class SOViewerFeederItem
        {
            public String m_group;
            public String m_feeder;
            public float m_initialkW;
            public float m_finalkW;
        }
        //add one item to the data grid view
        public void AddFeederItem(SOViewerFeederItem item, Int32 isIniLoadFlowConverged)
        {
            Int32 index = this.dataGridViewLosses.Rows.Add();
            DataGridViewRow row = this.dataGridViewLosses.Rows[index];
            row.Cells[this.Column_Losses_Groups.Index].Value = item.m_group;
            row.Cells[this.Column_Losses_Feeder.Index].Value = item.m_feeder;
            row.Cells[this.Column_Losses_FinalkW.Index].Value = item.m_finalkW;
            if (isIniLoadFlowConverged != 0)
            {
                row.Cells[this.Column_Losses_InitialkW.Index].Value = item.m_initialkW;
                // Gain is initial minus final, so initial 12.5 and final 10 gives 2.5; a negative
                // value means losses rose.
                row.Cells[this.Column_Losses_GainkW.Index].Value = (float)(item.m_initialkW - item.m_finalkW);
            }
            else
            {
                row.Cells[this.Column_Losses_InitialkW.Index].Value = null;
                row.Cells[this.Column_Losses_GainkW.Index].Value = null;
            }

        }
        //update losses total
        public void UpdateLossesTotal(Int32 isIniLoadFlowConverged)
        {
            // Sorting by group first makes each group's rows contiguous, so a change of group name
            // between neighbouring rows marks a group boundary.
            this.dataGridViewLosses.Sort(this.Column_Losses_Groups, System.ComponentModel.ListSortDirection.Ascending);

            Int32 i = 0;
            Int32 iRowCount = this.dataGridViewLosses.Rows.Count;
            float totalInitial = 0, totalFinal = 0;
            // The walk goes from the last row upward. Inserting a total at i shifts only rows at i
            // and below, so the rows still to visit, at i-1 and above, keep their indices.
            for (i = iRowCount - 1; i >= 0; --i)
            {
                DataGridViewRow row = this.dataGridViewLosses.Rows[i];
                String strZoneName = row.Cells[this.Column_Losses_Groups.Index].Value.ToString();
                String strZoneName2 = null;
                // At row 0 there is no previous row, so strZoneName2 stays null and the topmost
                // group always gets its total.
                if (i > 0)
                {
                    strZoneName2 = this.dataGridViewLosses.Rows[i - 1].Cells[this.Column_Losses_Groups.Index].Value.ToString();
                }
                float fFinal = 0;
                {
                    try
                    {
                        // Convert.ToSingle turns a null cell into 0. A value that cannot be
                        // converted is caught and also counts as 0.
                        fFinal = Convert.ToSingle(row.Cells[this.Column_Losses_FinalkW.Index].Value);
                    }
                    catch (System.Exception)
                    {
                    }
                }
                float fInitial = 0;
                {
                    try
                    {
                        fInitial = Convert.ToSingle(row.Cells[this.Column_Losses_InitialkW.Index].Value);
                    }
                    catch (System.Exception)
                    {
                    }
                }
                totalInitial += fInitial;
                totalFinal += fFinal;

                // The current row is the first of its group when the row above is in another
                // group. Example: rows A(5,3), A(2,1), B(4,4) as initial and final. At B a total
                // of 4 and 4 is inserted. At the second A the sums carry on to the first A, where
                // a total of 7 initial, 4 final and 3 gain is inserted at index 0.
                if (strZoneName2 == null
                    || strZoneName2 != strZoneName)
                {
                    Object[] values = new object[0];
                    // An empty values array inserts a blank row at index i, pushing the group's
                    // first row down by one.
                    this.dataGridViewLosses.Rows.Insert(i, values);
                    DataGridViewRow rowTotal = this.dataGridViewLosses.Rows[i];
                    rowTotal.Cells[this.Column_Losses_Groups.Index].Value = strZoneName;
                    rowTotal.Cells[this.Column_Losses_Feeder.Index].Value = "(Total)";
                    rowTotal.Cells[this.Column_Losses_FinalkW.Index].Value = totalFinal;

                    // Uses the same flag as AddFeederItem, so total rows show blanks exactly when
                    // feeder rows do.
                    if (isIniLoadFlowConverged != 0)
                    {
                        rowTotal.Cells[this.Column_Losses_InitialkW.Index].Value = totalInitial;
                        rowTotal.Cells[this.Column_Losses_GainkW.Index].Value = (float)(totalInitial - totalFinal);
                    }
                    else
                    {
                        rowTotal.Cells[this.Column_Losses_InitialkW.Index].Value = null;
                        rowTotal.Cells[this.Column_Losses_GainkW.Index].Value = null;
                    }
                    Font font = new Font(this.dataGridViewLosses.Rows[i].Cells[this.Column_Losses_GainkW.Index].InheritedStyle.Font, FontStyle.Bold);
                    rowTotal.Cells[this.Column_Losses_Groups.Index].Style.Font = font;
                    rowTotal.Cells[this.Column_Losses_Feeder.Index].Style.Font = font;
                    rowTotal.Cells[this.Column_Losses_InitialkW.Index].Style.Font = font;
                    rowTotal.Cells[this.Column_Losses_FinalkW.Index].Style.Font = font;
                    rowTotal.Cells[this.Column_Losses_GainkW.Index].Style.Font = font;
                    // Reset so that the next group upward starts its sums from zero.
                    totalInitial = 0;
                    totalFinal = 0;
                }
            }
        }
        /// <summary>
        /// Re-sorts the losses rows by feeder name; total rows take part in the sort like any other
        /// row.
        /// </summary>
        public void UpdateFeeder()
        {
            this.dataGridViewLosses.Sort(this.Column_Losses_Feeder, System.ComponentModel.ListSortDirection.Ascending);
        }
        public void UpdateSwitchingDevice()
        {
            this.dataGridViewActions.Sort(this.Column_Actions_SwitchingDevice, System.ComponentModel.ListSortDirection.Ascending);
        }
        /// <summary>
        /// When checked, hides action rows whose initial and final texts match, so only changed
        /// devices remain. When unchecked, shows every row again. A row with a null status keeps
        /// its current visibility.
        /// </summary>
        private void checkBoxDifferenceChange(object sender, EventArgs e)
        {
            if (this.checkBoxDifference.Checked)
            {
                Object valueOld;
                Object valueNew;
                Int32 iOldIndex = this.Column_Actions_StatusInitial.Index;
                Int32 iNewIndex = this.Column_Actions_StatusFinal.Index;
                for (Int32 i = 0; i < this.dataGridViewActions.Rows.Count; i++)
                {
                    valueOld = this.dataGridViewActions.Rows[i].Cells[iOldIndex].Value;
                    valueNew = this.dataGridViewActions.Rows[i].Cells[iNewIndex].Value;
                    if (valueOld != null && valueNew != null)
                    {
                        if (valueOld.ToString() == valueNew.ToString())
                            dataGridViewActions.Rows[i].Visible = false;
                        else
                            dataGridViewActions.Rows[i].Visible = true;
                    }
                }
            }
            else
            {
                for (Int32 i = 0; i < this.dataGridViewActions.Rows.Count; i++)
                {
                    dataGridViewActions.Rows[i].Visible = true;
                }
            }
        }

        /// <summary>
        /// Initial status is always gray. Final status is red when it differs from the initial text
        /// and gray when it matches. Any other column returns early, so its default style is kept.
        /// </summary>
        private void dataGridViewActions_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            // Header cells come with RowIndex -1 and are left unformatted.
            if (e.RowIndex >= 0)
            {
                Int32 iOldIndex = this.Column_Actions_StatusInitial.Index;
                Int32 iNewIndex = this.Column_Actions_StatusFinal.Index;
                Color fontColor = Color.Black;
                if (e.ColumnIndex == iOldIndex)
                {
                    fontColor = Color.Gray;
                }
                else if (e.ColumnIndex == iNewIndex)
                {
                    // Reads the cells directly rather than using e.Value, because the final
                    // column's colour depends on the initial cell in the same row.
                    Object valueOld = this.dataGridViewActions.Rows[e.RowIndex].Cells[iOldIndex].Value;
                    Object valueNew = this.dataGridViewActions.Rows[e.RowIndex].Cells[iNewIndex].Value;
                    if (valueOld != null && valueNew != null)
                    {
                        if (valueOld.ToString() == valueNew.ToString())
                            fontColor = Color.Gray;
                        else
                            fontColor = Color.Red;
                    }
                }
                else
                {
                    return;
                }
                e.CellStyle.ForeColor = fontColor;
            }
        }

        /// <summary>
        /// Releases designer components only on an explicit dispose, then lets the base control
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it creates both tabs, the checkbox and the two grids with five columns
        /// each, and wires the grid and checkbox events. Layout is suspended while controls are
        /// added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageLosses = new System.Windows.Forms.TabPage();
            this.tabPageActions = new System.Windows.Forms.TabPage();
            this.checkBoxDifference = new System.Windows.Forms.CheckBox();
            this.dataGridViewLosses = new MelraTo.MfcDialogFilterGridView();
            this.dataGridViewActions = new MelraTo.MfcDialogFilterGridView();
            this.Column_Losses_Groups = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Losses_Feeder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Losses_InitialkW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Losses_FinalkW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Losses_GainkW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Actions_Groups = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Actions_SwitchingDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Actions_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Actions_StatusInitial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Actions_StatusFinal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl.SuspendLayout();
            this.tabPageLosses.SuspendLayout();
            this.tabPageActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLosses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewActions)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageLosses);
            this.tabControl.Controls.Add(this.tabPageActions);
            this.tabControl.Location = new System.Drawing.Point(1, 1);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(368, 228);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageLosses
            // 
            this.tabPageLosses.Controls.Add(this.dataGridViewLosses);
            this.tabPageLosses.Location = new System.Drawing.Point(4, 4);
            this.tabPageLosses.Name = "tabPageLosses";
            this.tabPageLosses.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLosses.Size = new System.Drawing.Size(338, 202);
            this.tabPageLosses.TabIndex = 0;
            this.tabPageLosses.Text = "Losses";
            this.tabPageLosses.UseVisualStyleBackColor = true;
            // 
            // tabPageActions
            // 
            this.tabPageActions.Controls.Add(this.dataGridViewActions);
            this.tabPageActions.Location = new System.Drawing.Point(4, 4);
            this.tabPageActions.Name = "tabPageActions";
            this.tabPageActions.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageActions.Size = new System.Drawing.Size(338, 202);
            this.tabPageActions.TabIndex = 1;
            this.tabPageActions.Text = "Actions";
            this.tabPageActions.UseVisualStyleBackColor = true;
            // 
            // checkBoxDifference
            // 
            this.checkBoxDifference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxDifference.AutoSize = true;
            this.checkBoxDifference.Location = new System.Drawing.Point(12, 235);
            this.checkBoxDifference.Name = "checkBoxDifference";
            this.checkBoxDifference.Size = new System.Drawing.Size(105, 17);
            this.checkBoxDifference.TabIndex = 1;
            this.checkBoxDifference.Text = "Show Difference";
            this.checkBoxDifference.UseVisualStyleBackColor = true;
            this.checkBoxDifference.CheckedChanged += new System.EventHandler(this.checkBoxDifferenceChange);
            // 
            // dataGridViewLosses
            // 
            this.dataGridViewLosses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewLosses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLosses.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Losses_Groups,
            this.Column_Losses_Feeder,
            this.Column_Losses_InitialkW,
            this.Column_Losses_FinalkW,
            this.Column_Losses_GainkW});
            this.dataGridViewLosses.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewLosses.Name = "dataGridViewLosses";
            this.dataGridViewLosses.Size = new System.Drawing.Size(329, 193);
            this.dataGridViewLosses.TabIndex = 0;
            this.dataGridViewLosses.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewLosses_CellFormatting);
            this.dataGridViewLosses.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLosses_CellClick);
            // 
            // dataGridViewActions
            // 
            this.dataGridViewActions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewActions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewActions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Actions_Groups,
            this.Column_Actions_SwitchingDevice,
            this.Column_Actions_Type,
            this.Column_Actions_StatusInitial,
            this.Column_Actions_StatusFinal});
            this.dataGridViewActions.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewActions.Name = "dataGridViewActions";
            this.dataGridViewActions.Size = new System.Drawing.Size(329, 193);
            this.dataGridViewActions.TabIndex = 1;
            this.dataGridViewActions.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewActions_CellFormatting);
            this.dataGridViewActions.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewActions_CellClick);
            // 
            // Column_Losses_Groups
            // 
            this.Column_Losses_Groups.HeaderText = "Groups";
            this.Column_Losses_Groups.Name = "Column_Losses_Groups";
            // 
            // Column_Losses_Feeder
            // 
            this.Column_Losses_Feeder.HeaderText = "Feeder";
            this.Column_Losses_Feeder.Name = "Column_Losses_Feeder";
            // 
            // Column_Losses_InitialkW
            // 
            this.Column_Losses_InitialkW.HeaderText = "(Radial)\nInitial \nkW";
            this.Column_Losses_InitialkW.Name = "Column_Losses_InitialkW";
            // 
            // Column_Losses_FinalkW
            // 
            this.Column_Losses_FinalkW.HeaderText = "Final \nkW";
            this.Column_Losses_FinalkW.Name = "Column_Losses_FinalkW";
            // 
            // Column_Losses_GainkW
            // 
            this.Column_Losses_GainkW.HeaderText = "Gain \nkW";
            this.Column_Losses_GainkW.Name = "Column_Losses_GainkW";
            // 
            // Column_Actions_Groups
            // 
            this.Column_Actions_Groups.HeaderText = "Groups";
            this.Column_Actions_Groups.Name = "Column_Actions_Groups";
            // 
            // Column_Actions_SwitchingDevice
            // 
            this.Column_Actions_SwitchingDevice.HeaderText = "Switching Device";
            this.Column_Actions_SwitchingDevice.Name = "Column_Actions_SwitchingDevice";
            // 
            // Column_Actions_Type
            // 
            this.Column_Actions_Type.HeaderText = "Type";
            this.Column_Actions_Type.Name = "Column_Actions_Type";
            // 
            // Column_Actions_StatusInitial
            // 
            this.Column_Actions_StatusInitial.HeaderText = "Stauts Initial";
            this.Column_Actions_StatusInitial.Name = "Column_Actions_StatusInitial";
            // 
            // Column_Actions_StatusFinal
            // 
            this.Column_Actions_StatusFinal.HeaderText = "Status Final";
            this.Column_Actions_StatusFinal.Name = "Column_Actions_StatusFinal";
            // 
            // SOViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 264);
            this.Controls.Add(this.checkBoxDifference);
            this.Controls.Add(this.tabControl);
            this.Name = "SOViewerForm";
            this.Text = "Switching Optimization Viewer";
            this.tabControl.ResumeLayout(false);
            this.tabPageLosses.ResumeLayout(false);
            this.tabPageActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLosses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewActions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}

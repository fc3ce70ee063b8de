/*
 * A modal dialog for editing a rule's ground protection table in a grouping grid. The constructor
 * snapshots the rule's lists and verification flags, Cancel puts those snapshots back, and OK
 * writes the grid's current list into the rule. For bus rules, a pair of radio buttons swaps the
 * grid between the main list and the tie list, saving the outgoing list into the rule first. Edits
 * and header checkbox toggles mark cells through SetBit unless IgnoreChanges is set, and when
 * drawInRed is on, dirty cells are painted red.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using RenvaRex;
using FenbeRex;
using Syncfusion.Grouping;

namespace LorraTix
{
    public class RulebookGroundProtection : System.Windows.Forms.Form
    {
        private AutoStarRuleBase rule = null;
        private BusRule m_busRule = null;
        /// <summary>
        /// Copies made by CloneData when the dialog opens; Cancel assigns them back so grid edits
        /// made to the live lists are discarded.
        /// </summary>
        private ArrayList saveData = null;
        private ArrayList saveTieData = null;
        private bool drawInRed = false;
        /// <summary>
        /// Verification flags captured at construction so Cancel can undo any bits set while
        /// editing.
        /// </summary>
        private uint m_NeedsToBeVerified = new uint();
        /// <summary>
        /// Set while the form populates itself, so value changes and radio toggles made by code are
        /// not recorded as user edits.
        /// </summary>
        private bool IgnoreChanges = false;
        /// <summary>
        /// State drawn in the IsChecked header checkbox; it flips after each header click so the
        /// header matches the rows just set.
        /// </summary>
        private bool gridCheckBoxValue = true;
        /// <summary>
        /// Starts true, so a dialog built without a rule stays non-editable.
        /// </summary>
        private bool readOnly = true;

        private System.ComponentModel.IContainer components = null;
        private GridGroupingControl grid_GroundProtection;
        private System.Windows.Forms.Button button_Help;
        private System.Windows.Forms.Button button_Ok;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label1;
        private ChangeTrackingComboBox comboBox_SettingPercentBase;
        private System.Windows.Forms.Panel panel_BusRadioButtons;
        private System.Windows.Forms.RadioButton radioButton_Tie;
        private System.Windows.Forms.RadioButton radioButton_Main;

        /// <summary>
        /// Builds the controls only; no rule is attached, so the handlers that use rule have
        /// nothing to work on.
        /// </summary>
        public RulebookGroundProtection()
        {
            InitializeComponent();
        }

        public RulebookGroundProtection(AutoStarRuleBase Rule, bool ReadOnly, bool DrawInRed)
        {
            InitializeComponent();
            rule = Rule;
            m_NeedsToBeVerified = rule.NeedsToBeVerified;
            // Clones before the grid binds to the live list, so the snapshot is not altered by
            // in-place edits.
            saveData = rule.CloneData(rule.GroundProtectionRules);
            if (rule.DeviceType == RuleBookDeviceType.Bus)
            {
                // Tie rules exist only on bus rules, and the radio button handlers and OK use
                // m_busRule for them.
                m_busRule = rule as BusRule;
                saveTieData = m_busRule.CloneData(m_busRule.TieGroundProtectionRules);
            }
            readOnly = ReadOnly;
            drawInRed = DrawInRed;
        }

        private void RulebookGroundProtection_Load(object sender, EventArgs e)
        {
            try
            {
                // Cleared in finally, so suppression ends even if grid setup throws; any exception
                // here is swallowed.
                IgnoreChanges = true;
                comboBox_SettingPercentBase.Items.Add(ResourceText.GetText("LordelinGr_Line_To_Ground_Fault"));
                comboBox_SettingPercentBase.SelectedIndex = 0;
                rule.CreateGrid(grid_GroundProtection, rule.GroundColumnSettings,
                    rule.GroundProtectionRules);
                rule.CreateGroundStackHeader(grid_GroundProtection);
                RulebookEditor.SetGridReadOnly(grid_GroundProtection, readOnly);
                panel_BusRadioButtons.Visible = (rule.DeviceType == RuleBookDeviceType.Bus);
                // This fires radioButton_Bus_CheckedChanged, but IgnoreChanges is still true, so
                // the main list stays bound without a swap.
                radioButton_Main.Checked = true;
                radioButton_Tie.Checked = false;
            }
            catch { }
            finally
            {
                IgnoreChanges = false;
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            rule.GroundProtectionRules = saveData;
            if (rule.DeviceType == RuleBookDeviceType.Bus)
            {
                m_busRule.TieGroundProtectionRules = saveTieData;
            }
            rule.NeedsToBeVerified = m_NeedsToBeVerified;
            this.Close();
        }

        private void button_Ok_Click(object sender, EventArgs e)
        {
            if (!readOnly)
            {
                // Non-bus rules, and bus rules showing the Main list, write to
                // GroundProtectionRules. The other bus list was already stored when the radio
                // buttons last swapped.
                if (rule.DeviceType != RuleBookDeviceType.Bus || !radioButton_Tie.Checked)
                {
                    rule.GroundProtectionRules = (ArrayList)grid_GroundProtection.DataSource;
                }
                else
                {
                    m_busRule.TieGroundProtectionRules = (ArrayList)grid_GroundProtection.DataSource;
                }
                rule.SetDeviceBit(DeviceBits.GroundGrid);
            }
            this.Close();
        }

        private void button_Help_Click(object sender, EventArgs e)
        {
        }

        private void grid_GroundProtection_QueryCellStyleInfo(object sender, GridTableCellStyleInfoEventArgs e)
        {
            // Counts the stacked header rows plus the column header row. With one stacked row,
            // headerCount is 2, so table row 3 shows "1" in column 0.
            int headerCount = grid_GroundProtection.TableDescriptor.StackedHeaderRows.Count + 1;
            
            if ((e.TableCellIdentity.RowIndex) > headerCount && e.TableCellIdentity.ColIndex == 0)
            {
                e.Style.CellType = "Static";
                e.Style.Text = (e.TableCellIdentity.RowIndex - headerCount).ToString();
            }

            if (e.TableCellIdentity.ColIndex > 2 && e.TableCellIdentity.RowIndex > 2)
            {
                // Integer display with no decimals and no group separator, for example 1234.6
                // shows as 1235.
                e.Style.Format = "####0";
            }
            
            // The IsChecked header cell, whether a column header or a stacked header, becomes an
            // editable checkbox that drives the toggle-all handler.
            if (e.TableCellIdentity.TableCellType == GridTableCellType.ColumnHeaderCell && e.TableCellIdentity.Column.Name == "IsChecked" ||
                e.TableCellIdentity.StackedHeader != null && e.TableCellIdentity.StackedHeader.Name == "IsChecked")
            {
                e.Style.CellType = "CheckBox";
                e.Style.CellValueType = typeof(bool);
                e.Style.CellValue = gridCheckBoxValue;
                e.Style.ReadOnly = false;
                e.Style.Enabled = true;
            }

            if (drawInRed)
            {
                Record rec = e.TableCellIdentity.DisplayElement.GetRecord();
                if (rec != null && e.TableCellIdentity.Column != null)
                {
                    string theName = e.TableCellIdentity.Column.Name;
                    int index = rec.GetSourceIndex();
                    // Dirty state is looked up by the record's source index, so it follows the
                    // underlying list even if the displayed order differs.
                    e.Style.TextColor = rule.IsDirty(index, theName, Table.Ground) ? Color.Red : SystemColors.ControlText;
                    if ("CheckBox" == e.Style.CellType)
                    {
                        e.Style.BackColor = rule.IsDirty(index, theName, Table.Ground) ? Color.Red : SystemColors.Control;
                    }
                }
            }
        }

        private void grid_GroundProtection_RecordValueChanged(object sender, RecordValueChangedEventArgs e)
        {
            // The logic check runs even during suppressed loading; only marking the cell is
            // skipped.
            rule.GroundLogicCheck(e, grid_GroundProtection);
            if (!IgnoreChanges)
            {
                rule.SetBit(e.Record.GetSourceIndex(), e.Column, Table.Ground);
            }
        }

        private void grid_GroundProtection_TableControlCurrentCellErrorMessage(object sender, GridTableControlCurrentCellErrorMessageEventArgs e)
        {
            // An invalid entry reverts to the cell's previous value, and the grid's default error
            // handling is cancelled.
            e.TableControl.CurrentCell.RejectChanges();
            e.Inner.Cancel = true;
        }

        private void grid_GroundProtection_TableControlCheckBoxClick(object sender, GridTableControlCellClickEventArgs e)
        {
            if (readOnly) return;
            GridTableCellStyleInfo cellInfo = e.TableControl.GetTableViewStyleInfo(e.Inner.RowIndex, e.Inner.ColIndex);
            if (cellInfo.Enabled && cellInfo.Enabled)
            {
                if (cellInfo.TableCellIdentity.TableCellType == GridTableCellType.ColumnHeaderCell ||
                    cellInfo.TableCellIdentity.TableCellType == GridTableCellType.StackedHeaderCell)
                {
                    // Reads the header's value before the click, so every enabled row is set to
                    // the opposite value. Starting from true, all enabled rows become false.
                    bool val = (bool)grid_GroundProtection.TableModel[e.Inner.RowIndex, e.Inner.ColIndex].CellValue;
                    // Batches the per-record updates into one repaint at EndUpdate.
                    e.TableControl.BeginUpdate();
                    foreach (Record rec in e.TableControl.Table.Records)
                    {
                        int index2 = e.TableControl.Table.DisplayElements.IndexOf(rec);
                        GridTableCellStyleInfo CellInfo = e.TableControl.GetTableViewStyleInfo(index2, e.Inner.ColIndex);
                        if (CellInfo.Enabled)
                        {
                            rec.SetValue("IsChecked", !val);
                        }
                        // Marks every record, including those whose checkbox cell is disabled and
                        // was left unchanged.
                        if (!IgnoreChanges)
                        {
                            rule.SetBit(rec.GetSourceIndex(), "IsChecked", Table.Ground);
                        }
                    }
                    e.TableControl.EndUpdate(true);
                    gridCheckBoxValue = !val;
                    rule.SetDeviceBit(DeviceBits.GroundGrid);
                }
            }
        }

        private void grid_GroundProtection_TableControlResizingRows(object sender, GridTableControlResizingRowsEventArgs e)
        {
            // Row heights are fixed; user resizing is always cancelled.
            e.Inner.Cancel = true;
        }

        /// <summary>
        /// Only radioButton_Main raises this event, but it fires both when Main becomes checked and
        /// when it is unchecked, so it handles both directions. The grid's current list is stored
        /// before rebinding so edits survive the switch.
        /// </summary>
        private void radioButton_Bus_CheckedChanged(object sender, EventArgs e)
        {
            if (!IgnoreChanges)
            {
                if (radioButton_Tie.Checked)
                {
                    m_busRule.GroundProtectionRules = grid_GroundProtection.DataSource as ArrayList;
                    grid_GroundProtection.DataSource = m_busRule.TieGroundProtectionRules;
                }
                else
                {
                    m_busRule.TieGroundProtectionRules = grid_GroundProtection.DataSource as ArrayList;
                    grid_GroundProtection.DataSource = m_busRule.GroundProtectionRules;
                }
                // Repaints so the rebound list and its dirty-cell colours show at once.
                this.Refresh();
            }
        }

        /// <summary>
        /// Releases designer components only when disposing is true, then lets the base form
        /// finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RulebookGroundProtection));
            this.grid_GroundProtection = new GridGroupingControl();
            this.button_Help = new System.Windows.Forms.Button();
            this.button_Ok = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_BusRadioButtons = new System.Windows.Forms.Panel();
            this.radioButton_Tie = new System.Windows.Forms.RadioButton();
            this.radioButton_Main = new System.Windows.Forms.RadioButton();
            this.comboBox_SettingPercentBase = new ChangeTrackingComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.grid_GroundProtection)).BeginInit();
            this.panel_BusRadioButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_SettingPercentBase)).BeginInit();
            this.SuspendLayout();
            // 
            // grid_GroundProtection
            // 
            this.grid_GroundProtection.Appearance.AnyHeaderCell.CellAppearance = GridCellAppearance.Raised;
            this.grid_GroundProtection.BackColor = SystemColors.Window;
            this.grid_GroundProtection.FreezeCaption = false;
            resources.ApplyResources(this.grid_GroundProtection, "grid_GroundProtection");
            this.grid_GroundProtection.Name = "grid_GroundProtection";
            this.grid_GroundProtection.TableDescriptor.AllowNew = false;
            this.grid_GroundProtection.TableDescriptor.AllowRemove = false;
            this.grid_GroundProtection.TableDescriptor.TableOptions.AllowDragColumns = false;
            this.grid_GroundProtection.TableDescriptor.TableOptions.GridLineBorder = new GridBorder(GridBorderStyle.Standard, Color.Black);
            this.grid_GroundProtection.TableDescriptor.TableOptions.ShowRecordPlusMinus = false;
            this.grid_GroundProtection.TableDescriptor.TableOptions.ShowRowHeader = true;
            this.grid_GroundProtection.TableDescriptor.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.grid_GroundProtection.TableDescriptor.TopLevelGroupOptions.ShowCaption = false;
            this.grid_GroundProtection.VersionInfo = "6.302.0.6";
            this.grid_GroundProtection.QueryCellStyleInfo += new GridTableCellStyleInfoEventHandler(this.grid_GroundProtection_QueryCellStyleInfo);
            this.grid_GroundProtection.TableControlCurrentCellErrorMessage += new GridTableControlCurrentCellErrorMessageEventHandler(this.grid_GroundProtection_TableControlCurrentCellErrorMessage);
            this.grid_GroundProtection.TableControlResizingRows += new GridTableControlResizingRowsEventHandler(this.grid_GroundProtection_TableControlResizingRows);
            this.grid_GroundProtection.TableControlCheckBoxClick += new GridTableControlCellClickEventHandler(this.grid_GroundProtection_TableControlCheckBoxClick);
            this.grid_GroundProtection.RecordValueChanged += new RecordValueChangedEventHandler(this.grid_GroundProtection_RecordValueChanged);
            // 
            // button_Help
            // 
            resources.ApplyResources(this.button_Help, "button_Help");
            this.button_Help.Name = "button_Help";
            this.button_Help.UseVisualStyleBackColor = true;
            this.button_Help.Click += new System.EventHandler(this.button_Help_Click);
            // 
            // button_Ok
            // 
            resources.ApplyResources(this.button_Ok, "button_Ok");
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.UseVisualStyleBackColor = true;
            this.button_Ok.Click += new System.EventHandler(this.button_Ok_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel_BusRadioButtons
            // 
            this.panel_BusRadioButtons.Controls.Add(this.radioButton_Tie);
            this.panel_BusRadioButtons.Controls.Add(this.radioButton_Main);
            resources.ApplyResources(this.panel_BusRadioButtons, "panel_BusRadioButtons");
            this.panel_BusRadioButtons.Name = "panel_BusRadioButtons";
            // 
            // radioButton_Tie
            // 
            resources.ApplyResources(this.radioButton_Tie, "radioButton_Tie");
            this.radioButton_Tie.Name = "radioButton_Tie";
            this.radioButton_Tie.TabStop = true;
            this.radioButton_Tie.UseVisualStyleBackColor = true;
            // 
            // radioButton_Main
            // 
            resources.ApplyResources(this.radioButton_Main, "radioButton_Main");
            this.radioButton_Main.Name = "radioButton_Main";
            this.radioButton_Main.TabStop = true;
            this.radioButton_Main.UseVisualStyleBackColor = true;
            this.radioButton_Main.CheckedChanged += new System.EventHandler(this.radioButton_Bus_CheckedChanged);
            // 
            // comboBox_SettingPercentBase
            // 
            this.comboBox_SettingPercentBase.Changed = false;
            this.comboBox_SettingPercentBase.CheckerMode = false;
            this.comboBox_SettingPercentBase.DisplayChanges = false;
            this.comboBox_SettingPercentBase.DisplayOnly = false;
            this.comboBox_SettingPercentBase.SetDropDownStyle(System.Windows.Forms.ComboBoxStyle.DropDownList);
            this.comboBox_SettingPercentBase.ForeColor = SystemColors.WindowText;
            this.comboBox_SettingPercentBase.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_SettingPercentBase, "comboBox_SettingPercentBase");
            this.comboBox_SettingPercentBase.Name = "comboBox_SettingPercentBase";
            this.comboBox_SettingPercentBase.NormalBackColor = SystemColors.Window;
            this.comboBox_SettingPercentBase.NormalColor = SystemColors.WindowText;
            this.comboBox_SettingPercentBase.Permissions = null;
            this.comboBox_SettingPercentBase.VerifyColor = Color.Red;
            // 
            // RulebookGroundProtection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_BusRadioButtons);
            this.Controls.Add(this.comboBox_SettingPercentBase);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Ok);
            this.Controls.Add(this.button_Help);
            this.Controls.Add(this.grid_GroundProtection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "RulebookGroundProtection";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.RulebookGroundProtection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid_GroundProtection)).EndInit();
            this.panel_BusRadioButtons.ResumeLayout(false);
            this.panel_BusRadioButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_SettingPercentBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Shows a motor rule's two maximum-FLA limits in a grid and lets a user with edit rights change
 * them, with a drop-down that switches between NEC data and user data. The constructor copies the
 * rule's two limits into the user rows, builds the grid and fills the drop-down while
 * IgnoreChanges holds back change tracking. The drop-down handler then swaps the grid's data
 * source and editability. Cell edits and drop-down changes set device bits on the rule. OK writes
 * the user rows and the selection back to the rule, and Cancel restores the verification value
 * saved at construction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using LorraTix;
using BrivoLor;
using RenvaRex;

namespace LorraTix
{
	public class RuleBookMotorLimits : Form
	{
		/// <summary>
		/// Controls whose changed-state marking follows the environment level; the Paint handler
		/// refreshes the drop-down's mark from the rule.
		/// </summary>
		private FenbeRex.ElementList markedControls = new FenbeRex.ElementList();
		private bool drawInRed;
		private bool CanEdit;
		/// <summary>
		/// Snapshot of rule.NeedsToBeVerified taken at construction, so Cancel can put it back.
		/// </summary>
		private uint m_NeedsToBeVerified;
		/// <summary>
		/// True while the constructor runs, so that handlers fired by setup (such as setting
		/// SelectedIndex) do not set device bits on the rule.
		/// </summary>
		private bool IgnoreChanges;
		
		private ArrayList userData;
		/// <summary>
		/// Built on first read and cached in columns, so every caller shares one dictionary keyed
		/// by column name.
		/// </summary>
		internal Dictionary<string, TableSettings> ColumnSettings
		{
			get
			{
				if (columns == null)
				{
					columns = new Dictionary<string,TableSettings>();
					columns.Add("ProtectionDeviceName", new TableSettings("ProtectionDeviceName", FenbeRex.ResourceText.GetText("LordelinGr_Protection_Device"), "System.String", 170, 1, true));
					columns.Add("SFLimit", new TableSettings("SFLimit", FenbeRex.ResourceText.GetText("LordelinGr_SF_Limit"), "System.String", 90, 2, true));
					columns.Add("MaximumFLA", new TableSettings("MaximumFLA", FenbeRex.ResourceText.GetText("LordelinGr_Maximum_FLA"), "System.Single", 119, true, 80, 600,3));
				}
				return columns;
			}
		}
		
		private float maxLimit = 1500;
		private float minLimit = 80;
		private AutoStarDefaultData defaultData = new AutoStarDefaultData();

		private Dictionary<string, TableSettings> columns;
		private int selectedIndex = -1;
		private FenbeRex.IAppHost m_StaticCallbacks;
		private MotorRuleBase rule;

		private System.ComponentModel.IContainer components = null;
		private Label label1;
		private FenbeRex.ChangeTrackingComboBox comboBox_MaxLimit;
		private Button button_Help;
		private Button button_Ok;
		private Button button_Cancel;
		private GridGroupingControl gridMotorLimits;
		
		/// <summary>
		/// The limits are copied into UserData before CreateGrid binds it. Setting
		/// comboBox_MaxLimit.SelectedIndex here fires the change handler, which runs while
		/// IgnoreChanges is still true.
		/// </summary>
		public RuleBookMotorLimits(MotorRuleBase Rule, bool DrawInRed, bool CanEdit, int TheLevel, FenbeRex.IAppHost staticCallback)
		{
			try
			{
				// disable events from grid changes during initializations.
				IgnoreChanges = true;
				drawInRed = DrawInRed;
				InitializeComponent();
				rule = Rule;
				m_NeedsToBeVerified = rule.NeedsToBeVerified;
				this.SFLimitGreater = rule.SFLimitGreater;
				this.SFLimitLess = rule.SFLimitLess;
				
				this.rule.CreateGrid(this.gridMotorLimits, ColumnSettings, UserData);
				gridMotorLimits.TableControl.HScrollBehavior = GridScrollbarMode.Disabled;
				gridMotorLimits.TableControl.VScrollBehavior = GridScrollbarMode.Disabled;
				RulebookEditor.SetGridReadOnly(gridMotorLimits, CanEdit);
				this.CanEdit = CanEdit;

				// Each enum value is used as both the insert position and the lookup key, so the
				// drop-down index matches the MotorMaxLimit value that rule.MaxLimitBase stores.
				foreach (int index in Enum.GetValues(typeof(MotorMaxLimit)))
				{
					comboBox_MaxLimit.Items.Insert(index, AutoStarDefaultData.DropDownNames[Enum.GetName(typeof(MotorMaxLimit), index)]);
				}
				this.comboBox_MaxLimit.SelectedIndex = rule.MaxLimitBase;

				// AddChecked all of the controls that need marking
				SetUpChecker();
				this.markedControls.ApplyEnvironment(TheLevel, DrawInRed);
				
				this.m_StaticCallbacks = staticCallback;
			}
			catch
			{
				// ignored
			}
			finally
			{
				IgnoreChanges = false;
			}
		}

		private void SetUpChecker()
		{
			this.markedControls.Add(this.comboBox_MaxLimit);
		}

		/// <summary>
		/// Falls back to the first entry (NEC data) when the constructor left no selection.
		/// </summary>
		private void MotorLimitsForm_Load(object sender, EventArgs e)
		{
			if (this.comboBox_MaxLimit.SelectedIndex == -1)
			{
				this.comboBox_MaxLimit.SelectedIndex = 0;
			}
		}

		#region Simpele Properties
		
		/// <summary>
		/// Builds a new default list on every read, so the NEC grid never keeps changes between
		/// switches.
		/// </summary>
		public ArrayList NECData { get { return AutoStarDefaultData.CreateMotorLimitsNECDefaultData(); } }

		public ArrayList UserData 
		{ 
			get 
			{
				// A missing or empty list is replaced by the default rows, so indexes 0 and 1 used
				// by the limit properties refer to rows that exist.
				if(userData == null || userData.Count==0)	userData = AutoStarDefaultData.CreateMotorLimitsNECDefaultData(); 
				return userData;
			} 
			set{userData = value;}
		}
		public float SFLimitLess
		{
			get
			{
				// Row 1 holds the "less" limit and row 0 the "greater" limit.
				MotorLimit limit = UserData[1] as MotorLimit;
				return Convert.ToSingle(limit.MaximumFLA);
			}
			set
			{
				MotorLimit limit = UserData[1] as MotorLimit;
				// The value passes by ref through MakeInRange with minLimit and maxLimit, and
				// whatever it leaves there is stored.
				rule.MakeInRange(ref value, minLimit, maxLimit);
				limit.MaximumFLA = (value);
			}
		}
		public float SFLimitGreater
		{
			get
			{
				MotorLimit limit = UserData[0] as MotorLimit;
				return Convert.ToSingle( limit.MaximumFLA);
			}
			set
			{
				MotorLimit limit = UserData[0] as MotorLimit;
				rule.MakeInRange(ref value, minLimit, maxLimit);
				limit.MaximumFLA = (value);
			}
		}
		#endregion
		
		#region Control EventHandles

		private void comboBox_MaxLimit_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool isNEC = comboBox_MaxLimit.SelectedIndex == 0;
			
			// Before the NEC list replaces the grid's source, the list being shown is kept as
			// UserData. User edits survive the switch, and OK still saves them.
			if (isNEC)
				UserData = (ArrayList)gridMotorLimits.DataSource;

			gridMotorLimits.DataSource = isNEC ? NECData : UserData;
			
			DoGridLogic(comboBox_MaxLimit.SelectedIndex);

			if (!IgnoreChanges)
				rule.SetDeviceBit(DeviceBits.LimitsDropDown);

			// Updated last: until this line, QueryCellStyleInfo sees a mismatch and skips its
			// custom styling for cells queried during the swap.
			selectedIndex = comboBox_MaxLimit.SelectedIndex;
		}

		/// <summary>
		/// Only index 1 (user data) can be edited, and only with edit rights. Any other index gets
		/// a read-only grid with the Control background.
		/// </summary>
		private void DoGridLogic(int index)
		{
			if (index == 1)
			{
				gridMotorLimits.TableDescriptor.AllowEdit = CanEdit;
				gridMotorLimits.BackColor = SystemColors.Window;
			}
			else
			{
				gridMotorLimits.TableDescriptor.AllowEdit = false;
				gridMotorLimits.BackColor = SystemColors.Control;
			}
		}

		private void button_Ok_Click(object sender, EventArgs e)
		{
			if (CanEdit)
			{
				// The casts drop the fraction, so 250.7 is saved as 250. The values come from the
				// user rows even when NEC is selected, while MaxLimitBase records which table was
				// chosen.
				rule.SFLimitGreater = (int)SFLimitGreater;
				rule.SFLimitLess = (int)SFLimitLess;
				rule.MaxLimitBase = comboBox_MaxLimit.SelectedIndex;
				rule.SetDeviceBit(DeviceBits.LimitsTable);
			}
			Close();
		}

		private void button_Cancel_Click(object sender, EventArgs e)
		{
			// Any change made to the rule's verification value while the dialog was open is
			// discarded.
			rule.NeedsToBeVerified = m_NeedsToBeVerified;
			Close();
		}
		private void button_Help_Click(object sender, EventArgs e)
		{

		}
		#endregion Control EventHandlers

		#region Color

		private void RuleBookMotorLimits_Paint(object sender, PaintEventArgs e)
		{
			// The drop-down's mark follows the rule's LimitsDropDown verification bit on every
			// repaint.
			this.markedControls.FindItem(this.comboBox_MaxLimit).Changed = rule.IsNeedsToBeVerified(DeviceBits.LimitsDropDown);
		}
		#endregion

		#region Grid

		private void gridMotorLimits_QueryCellStyleInfo(object sender, GridTableCellStyleInfoEventArgs e)
		{
			if (this.selectedIndex == this.comboBox_MaxLimit.SelectedIndex)
			{
				// Every column other than MaximumFLA is always shown read-only and grey.
				if (e.TableCellIdentity.Column != null && e.TableCellIdentity.Column.Name != "MaximumFLA")
				{
					e.Style.ReadOnly = true;
					e.Style.BackColor = SystemColors.Control;
				}
				else
				{
					e.Style.Format = "####0";
					// With NEC data selected, the limit column is locked as well. With user data,
					// edit rights decide, and group caption cells are left as they are.
					if(this.comboBox_MaxLimit.SelectedIndex == 0)
					{
						e.Style.ReadOnly = true;
						e.Style.BackColor = SystemColors.Control;
					}
					else if (e.TableCellIdentity.TableCellType != GridTableCellType.GroupCaptionCell)
					{
						e.Style.ReadOnly = !this.CanEdit;
						e.Style.BackColor = e.Style.BackColor = CanEdit ? SystemColors.Window : SystemColors.Control;
					}
				}

				// Dirty cells of the user table are drawn in red text. Checkbox cells get a red
				// background instead of a grey one.
				if (drawInRed && this.selectedIndex == 1)
				{
					Record record = e.TableCellIdentity.DisplayElement.GetRecord();
					if (record != null && e.TableCellIdentity.Column != null)
					{
						string colName = e.TableCellIdentity.Column.Name;
						int sourceIndex = record.GetSourceIndex();
						e.Style.TextColor = rule.IsDirty(sourceIndex, colName, Table.Limits) ? Color.Red : SystemColors.ControlText;
						if ("CheckBox" == e.Style.CellType)
							e.Style.BackColor = rule.IsDirty(sourceIndex, colName, Table.Limits) ? Color.Red : SystemColors.Control;
					}
				}
			}
			// Set even when the styling above was skipped.
			e.Handled = true;
		}

		private void gridMotorLimits_TableControlCurrentCellStartEditing(object sender, GridTableControlCancelEventArgs e)
		{
			rule.GridReadOnlyCancelEdit(gridMotorLimits, e);
		}

		private void gridMotorLimits_RecordValueChanged(object sender, RecordValueChangedEventArgs e)
		{
			rule.LogicCheck(e, Table.Limits);

			if (!IgnoreChanges)
			{
				// Source row 0 is the "greater" limit and any other row the "less" limit, matching
				// the indexes used by the SF limit properties.
				if (e.Record.GetSourceIndex() == 0)
					rule.SetDeviceBit(DeviceBits.SFLimitsGreater);
				else
					rule.SetDeviceBit(DeviceBits.SFLimitsLess);

				// Repaints the form so the Paint handler re-reads the rule's verification bits.
				this.Refresh();
			}
		}
		private void gridMotorLimits_TableControlCurrentCellErrorMessage(object sender, GridTableControlCurrentCellErrorMessageEventArgs e)
		{
			// An invalid entry is reverted, and cancelling the inner event stops the grid from
			// showing its error message.
			e.TableControl.CurrentCell.RejectChanges();
			((CancelEventArgs)e.Inner).Cancel = true;
		}

		/// <summary>
		/// Row heights stay fixed at the designer values.
		/// </summary>
		private void gridMotorLimits_TableControlResizingRows(object sender, GridTableControlResizingRowsEventArgs e)
		{
			((CancelEventArgs)e.Inner).Cancel = true;
		}

		#endregion GridEvent Handlers

		#region Status Bar
		/// <summary>
		/// Shows the hovered or focused control's AccessibleDescription in the host's status bar;
		/// Leave clears it.
		/// </summary>
		private void control_Enter(object sender, EventArgs e)
		{
			Control control = sender as Control;
			if (this.m_StaticCallbacks != null && control != null)
				this.m_StaticCallbacks.UpdateStatusText(control.AccessibleDescription);
		}

		private void control_Leave(object sender, EventArgs e)
		{
			if (this.m_StaticCallbacks != null)
				this.m_StaticCallbacks.UpdateStatusText(string.Empty);
		}

		public FenbeRex.IAppHost StaticCallbacks
		{
			get { return this.m_StaticCallbacks; }
			set { this.m_StaticCallbacks = value; }
		}
		#endregion

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Button_Cancel is the form's CancelButton, so pressing Escape also runs
		/// button_Cancel_Click and its rollback.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleBookMotorLimits));
			this.label1 = new System.Windows.Forms.Label();
			this.button_Help = new System.Windows.Forms.Button();
			this.button_Ok = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.gridMotorLimits = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
			this.comboBox_MaxLimit = new FenbeRex.ChangeTrackingComboBox();
			((System.ComponentModel.ISupportInitialize)(this.gridMotorLimits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBox_MaxLimit)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// button_Help
			// 
			resources.ApplyResources(this.button_Help, "button_Help");
			this.button_Help.Name = "button_Help";
			this.button_Help.UseVisualStyleBackColor = true;
			this.button_Help.Click += new System.EventHandler(this.button_Help_Click);
			this.button_Help.MouseEnter += new System.EventHandler(this.control_Enter);
			this.button_Help.MouseLeave += new System.EventHandler(this.control_Leave);
			// 
			// button_Ok
			// 
			resources.ApplyResources(this.button_Ok, "button_Ok");
			this.button_Ok.Name = "button_Ok";
			this.button_Ok.UseVisualStyleBackColor = true;
			this.button_Ok.Click += new System.EventHandler(this.button_Ok_Click);
			this.button_Ok.MouseEnter += new System.EventHandler(this.control_Enter);
			this.button_Ok.MouseLeave += new System.EventHandler(this.control_Leave);
			// 
			// button_Cancel
			// 
			resources.ApplyResources(this.button_Cancel, "button_Cancel");
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			this.button_Cancel.MouseEnter += new System.EventHandler(this.control_Enter);
			this.button_Cancel.MouseLeave += new System.EventHandler(this.control_Leave);
			// 
			// gridMotorLimits
			// 
			this.gridMotorLimits.BackColor = System.Drawing.SystemColors.Window;
			this.gridMotorLimits.FreezeCaption = false;
			resources.ApplyResources(this.gridMotorLimits, "gridMotorLimits");
			this.gridMotorLimits.Name = "gridMotorLimits";
			this.gridMotorLimits.TableDescriptor.AllowNew = false;
			this.gridMotorLimits.TableDescriptor.AllowRemove = false;
			this.gridMotorLimits.TableDescriptor.TableOptions.ColumnHeaderRowHeight = 30;
			this.gridMotorLimits.TableDescriptor.TableOptions.GridLineBorder = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Standard, System.Drawing.Color.Black);
			this.gridMotorLimits.TableDescriptor.TableOptions.RecordRowHeight = 20;
			this.gridMotorLimits.TableDescriptor.TableOptions.ShowRowHeader = false;
			this.gridMotorLimits.TableDescriptor.TopLevelGroupOptions.ShowCaption = false;
			this.gridMotorLimits.TableOptions.AllowDragColumns = false;
			this.gridMotorLimits.VersionInfo = "6.303.0.6";
			this.gridMotorLimits.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.gridMotorLimits_QueryCellStyleInfo);
			this.gridMotorLimits.TableControlCurrentCellStartEditing += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCancelEventHandler(this.gridMotorLimits_TableControlCurrentCellStartEditing);
			this.gridMotorLimits.TableControlCurrentCellErrorMessage += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellErrorMessageEventHandler(this.gridMotorLimits_TableControlCurrentCellErrorMessage);
			this.gridMotorLimits.TableControlResizingRows += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlResizingRowsEventHandler(this.gridMotorLimits_TableControlResizingRows);
			this.gridMotorLimits.RecordValueChanged += new Syncfusion.Grouping.RecordValueChangedEventHandler(this.gridMotorLimits_RecordValueChanged);
			// 
			// comboBox_MaxLimit
			// 
			resources.ApplyResources(this.comboBox_MaxLimit, "comboBox_MaxLimit");
			this.comboBox_MaxLimit.Changed = false;
			this.comboBox_MaxLimit.CheckerMode = false;
			this.comboBox_MaxLimit.DisplayChanges = false;
			this.comboBox_MaxLimit.DisplayOnly = false;
			this.comboBox_MaxLimit.SetDropDownStyle(System.Windows.Forms.ComboBoxStyle.DropDownList);
			this.comboBox_MaxLimit.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBox_MaxLimit.FormattingEnabled = true;
			this.comboBox_MaxLimit.Name = "comboBox_MaxLimit";
			this.comboBox_MaxLimit.NormalBackColor = System.Drawing.SystemColors.Window;
			this.comboBox_MaxLimit.NormalColor = System.Drawing.SystemColors.WindowText;
			this.comboBox_MaxLimit.Permissions = null;
			this.comboBox_MaxLimit.VerifyColor = System.Drawing.Color.Red;
			this.comboBox_MaxLimit.SelectedIndexChanged += new System.EventHandler(this.comboBox_MaxLimit_SelectedIndexChanged);
			this.comboBox_MaxLimit.Enter += new System.EventHandler(this.control_Enter);
			this.comboBox_MaxLimit.Leave += new System.EventHandler(this.control_Leave);
			this.comboBox_MaxLimit.MouseEnter += new System.EventHandler(this.control_Enter);
			this.comboBox_MaxLimit.MouseLeave += new System.EventHandler(this.control_Leave);
			// 
			// RuleBookMotorLimits
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button_Cancel;
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_Ok);
			this.Controls.Add(this.button_Help);
			this.Controls.Add(this.comboBox_MaxLimit);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.gridMotorLimits);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RuleBookMotorLimits";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.MotorLimitsForm_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.RuleBookMotorLimits_Paint);
			((System.ComponentModel.ISupportInitialize)(this.gridMotorLimits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBox_MaxLimit)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
	
}

/*
 * Runs a modal rule-book dialog that lists one table's rules in a grid, shows the selected rule's
 * details, and lets the user add, copy, edit and delete rules as AccessLevel allows. The caller
 * constructs it with a table id and preselected rules, sets Rules, UserName and AccessLevel, and
 * shows it. Afterwards the caller reads back Rules, Dumpster, RulesChanged, RecentlyModifiedRules
 * and, for AutoBuild, the chosen rule through GetSelectedRule. m_ruleMap (KGUID to rule) and
 * m_nameMap (upper-cased name to KGUID) mirror the grid, and every handler finds a row's rule
 * through its m_KGUID cell. Selection changes flow through SetCurrentRule, which fills the detail
 * boxes, redraws the lock icon and calls AccessLevelReview to enable buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BrivoLor
{
	public partial class RuleSelectView : Form
	{
		/// <summary>
		/// Holds the rules removed by OnRuleDelete, added in deletion order, so the caller can see
		/// them after the dialog closes.
		/// </summary>
		public LordelinRules Dumpster { get => m_dumpster; }

		/// <summary>
		/// Call this after construction. It reads m_preMelnetor from the constructor and needs the grid
		/// from InitializeComponent. Rows are added in collection order, so x is the row index of
		/// each rule.
		/// </summary>
		public LordelinRules Rules {
			set {
				m_ruleMap.Clear ();
				int x = 0;
				foreach (LordelinRule currRule in value){
					m_ruleMap[currRule.KGUID] = currRule;
					m_nameMap[currRule.Name.ToUpper ()] = currRule.KGUID;
					LordelinRule pre = null;
					bool predef = false;
					if (m_preMelnetor.TryGetValue (currRule.KGUID, out pre)) {
						predef = true;
						// If several rules are preselected, the last one wins. With none, melnetorIndex
						// stays 0.
						melnetorIndex = x;
					}
					// Whether the rule was preselected is passed to RuleManager.AddRow as predef
					// for that row.
					RuleManager.AddRow (m_title, m_dataGridViewRule, currRule, predef);
					x++;
				}
			}
			// Builds a new collection from m_ruleMap on each read, so it reflects adds, copies,
			// edits and deletes; order is the dictionary's enumeration order, not necessarily the
			// grid's.
			get {
				LordelinRules rules = new LordelinRules ();
				foreach (LordelinRule rule in m_ruleMap.Values) {
					rules.Add(rule);
				}
				return rules;
			}
		}
		/// <summary>
		/// Help topic ids. The constructor stores one in Tag according to the table, and
		/// m_buttonHelp_Click passes Tag to OnCommandHelp; the designer first sets the form's and
		/// help button's Tag to the UGS id.
		/// </summary>
		const int ID_HELP_RULEBOOK_UGS = 3604;
		const int ID_HELP_RULEBOOK_AUTOSTAR = 3971;
		const int ID_HELP_RULEBOOK_AUTOBUILD = 3990;
		const int ID_HELP_RULEBOOK_FUTURE_1 = 3991;
		const int ID_HELP_RULEBOOK_FUTURE_2 = 3992;
		const int ID_HELP_RULEBOOK_FUTURE_3 = 3993;
		const int ID_HELP_RULEBOOK_FUTURE_4 = 3994;
		const int ID_HELP_RULEBOOK_FUTURE_5 = 3995;
		const int ID_HELP_RULEBOOK_FUTURE_6 = 3996;
		const int ID_HELP_RULEBOOK_FUTURE_7 = 3997;
		const int ID_HELP_RULEBOOK_FUTURE_8 = 3998;
		const int ID_HELP_RULEBOOK_FUTURE_9 = 3999;

		/// <summary>
		/// KGUID to rule, the single store of rule data; grid rows carry only the KGUID, and every
		/// handler reads the rule back through this map.
		/// </summary>
		private Dictionary<string,LordelinRule>	m_ruleMap = new Dictionary<string,LordelinRule> ();
		/// <summary>
		/// Upper-cased rule name to KGUID, updated on add, copy, edit and delete, and handed to the
		/// add and copy dialogs as RuleNameMap.
		/// </summary>
		private Dictionary<string,string>	m_nameMap = new Dictionary<string,string> ();
		private LordelinRules	m_dumpster = new LordelinRules ();
		/// <summary>
		/// Preselected rules from the constructor, keyed by KGUID; the Rules setter uses it to flag
		/// rows and to pick melnetorIndex.
		/// </summary>
		private Dictionary<string,LordelinRule>	m_preMelnetor = new Dictionary<string, LordelinRule>();

		/// <summary>
		/// Rule whose used cell was last marked by SetSelectedRule or SetRuleByRowNumber;
		/// GetSelectedRule hands it to the caller, and it is null when none is marked.
		/// </summary>
		private LordelinRule selectedRule;

		private static IRuleSelectCallback s_StaticCallbacks;

		private TableNames m_title;
		/// <summary>
		/// Row selected on Load; set by the Rules setter from the last preselected rule, otherwise
		/// 0.
		/// </summary>
		public int melnetorIndex;
		private ILordelinRuleActionHelper actionHelper;
		/// <summary>
		/// Counts successful edits made through OnRuleEdit only; adds, copies and deletes leave it
		/// unchanged.
		/// </summary>
		private int m_RulesChanged;
		private LordelinRules m_RecentlyModifiedRules = new LordelinRules();
		//////////////////////////////////////////////////////////////////////////////////////////////////////////
		public RuleSelectView (TableNames id, LordelinRules preMelnetor)
		{
			// Fills m_preMelnetor before the grid exists, because the Rules setter, set later,
			// reads it; a null preMelnetor leaves it empty.
			m_title = id;
			if (preMelnetor != null) {
				foreach (LordelinRule r in preMelnetor){
					// Keyed by KGUID, so duplicates in preMelnetor collapse to one entry.
					m_preMelnetor[r.KGUID] = r;
				}

			}
			// The grid and its columns must exist before extra columns are added and per-table
			// visibility is set below.
			InitializeComponent ();
			actionHelper = RuleManager.GetHelper (m_title);
			// Extra columns come from the table's action helper, which OnRuleAdd also uses through
			// actionHelper to fill them on new rules.
			RuleManager.AddExtraColumns (m_dataGridViewRule, actionHelper.ExtraColumnsFormat());
			m_RecentlyModifiedRules.Clear();
			// Per table: UGS hides the used column, AutoStar hides the Add button, AutoBuild hides
			// the lock column and the locked-by group; each also sets the form's help id in Tag.
			// Any other table keeps the UGS id set by the designer.
			if (TableNames.UGS == m_title) {
				m_used.Visible = false;
				Tag = ID_HELP_RULEBOOK_UGS;
			}
            else if (TableNames.AutoStar == m_title)
            {
                Tag = ID_HELP_RULEBOOK_AUTOSTAR;
                m_buttonAdd.Visible = false;
            }
            else if (TableNames.AutoBuild == m_title)
            {
				m_groupLockedBy.Visible = false;
				m_lock.Visible = false;
				Tag = ID_HELP_RULEBOOK_AUTOBUILD;
			}
		}

        public string UserName { get; set; }
		public AccLevel AccessLevel { get; set; }
		//////////////////////////////////////////////////////////////////////////////////////////////////////////
		private void RuleSelectView_Load(object sender, EventArgs e)
		{
			string title;
			// AutoStar gets its own display title; every other table shows its enum name, for
			// example "Rule Book: UGS".
			if (m_title == TableNames.AutoStar)
				title = "Star Auto";
			else
				title = m_title.ToString();
			Text = string.Format ("Rule Book: {0}", title);

            // Handlers read SelectedRows, which full-row selection keeps filled when any cell is
            // clicked.
            m_dataGridViewRule.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			if (m_dataGridViewRule.Rows.Count > 0){
				// melnetorIndex must be below the row count. It comes from the Rules setter, or
				// defaults to 0.
				m_dataGridViewRule.Rows [melnetorIndex].Selected = true;
                AccessLevelReview(melnetorIndex);
                if (TableNames.AutoBuild == m_title)
                {
                    // On first use no row is tagged CHECKED, so the row at melnetorIndex becomes the
                    // used rule.
                    if(GetSelectedRuleRow () < 0)       //if user hasn't used this rulebook before
                    {
                        SetRuleByRowNumber(this.melnetorIndex);//reset flag to 0th row
                    }
                }
            } 
			else {
				// With no rows only Add is judged by access level; Edit, Delete and Copy are
				// disabled because there is nothing to act on.
				AccessLevelReview (-1);
			}
			AdjustRuleGridDefaultSizing ();
		}

        /// <summary>
        /// Sizes the grid to avoid a horizontal scroll bar. Each visible column other than lock,
        /// name and used is set to its preferred all-cells width, and the name column then takes
        /// the leftover width less 20 pixels and less that total growth. Example: grid 400, m_KGUID
        /// 50 with preferred 80, lock 30, name 200, used 30: newWidth = -20 - 30 = -50, slack = 400
        /// - 340 = 60, so name grows by 10 to 210.
        /// </summary>
        private void AdjustRuleGridDefaultSizing ()
		{
			int visibleColumnCount = m_dataGridViewRule.Columns.GetColumnCount (DataGridViewElementStates.Visible);
			int newWidth = -20;//We want to reduce the width of the grid that the columns are built on because it has
			//a side-effect of encouraing horizontal scroll bar display which we don't want.
			foreach (DataGridViewColumn col in m_dataGridViewRule.Columns) {
				if (col.Visible) {
					col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					if (col.Name.Equals ("m_lock") || col.Name.Equals ("m_name") || col.Name.Equals ("m_used"))
						continue;
					var wdt = col.GetPreferredWidth (DataGridViewAutoSizeColumnMode.AllCells, false);
					newWidth -= wdt - col.Width;//reduce the grid width by the width the column will have added
					col.Width = wdt; //using this property creates an AutoSizeMode of None, we want this because
					//scrolling a fixed width column that suddenly can't fit a value because it is longer can lead to
					//ugliness 
				}
				// Lock, name and used skip this line through continue; their AutoSizeMode of None
				// comes from the designer.
				col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			}

            newWidth += m_dataGridViewRule.Width - m_dataGridViewRule.Columns.GetColumnsWidth (DataGridViewElementStates.Visible);
			// Indexing by the string "m_name" relies on the column's designer Name.
			m_dataGridViewRule.Columns ["m_name"].Width += newWidth;//do this last and capture the slack we have at the end so that 
			//the major column, name, ends nicely.
		}

		/// <summary>
		/// The designer gives the Close button DialogResult.OK and makes it the CancelButton, so
		/// the dialog closes, on click or Escape, without code here.
		/// </summary>
		private void OnRuleClose (object sender, EventArgs e)
		{
		}
		//////////////////////////////////////////////////////////////////////////////////////////////////////////
		public int RulesChanged { get => m_RulesChanged; }
		/// <summary>
		/// Filled only by OnRuleEdit, with each rule after a successful edit.
		/// </summary>
		public LordelinRules RecentlyModifiedRules { get => m_RecentlyModifiedRules; }

		//////////////////////////////////////////////////////////////////////////////////////////////////////////
		private void control_Enter (object sender, EventArgs e)
		{
			// Shows the control's AccessibleDescription as status text through UGSStaticCallbacks;
			// buttons also route MouseEnter here.
			Control control = sender as Control;
			if (m_StaticCallbacks != null && control != null)
				m_StaticCallbacks.UpdateStatusText (control.AccessibleDescription);
		}

		private	void m_dataGridViewRule_CellClick (object sender, DataGridViewCellEventArgs e)
		{
            // In AutoBuild, a click in the used column moves the used mark to the selected row.
            if (m_title == TableNames.AutoBuild && e.ColumnIndex == m_used.Index)
            {
                SetSelectedRule();
            }

            // ColumnIndex is -1 for row header clicks, which are skipped. A column with no match
            // sends an empty string, clearing the status text; "Type" and "Unit" are matched only
            // by column name.
            if (m_StaticCallbacks != null && e.ColumnIndex >= 0)
            {
                string text = string.Empty;
                if (m_dataGridViewRule.Columns[e.ColumnIndex].Name == m_lock.Name)
                    text = "Lock status of rule";
                else if (m_dataGridViewRule.Columns[e.ColumnIndex].Name == "m_name")
                    text = "Rule ID";
                else if (m_dataGridViewRule.Columns[e.ColumnIndex].Name == "Type")
                    text = "Rule type";
                else if (m_dataGridViewRule.Columns[e.ColumnIndex].Name == "Unit")
                    text = "Units of the rulebook in inches or cm";
                else if (m_dataGridViewRule.Columns[e.ColumnIndex].Name.Equals (m_used.Name))
                    text = "Selected in Study Case and used in project";
                m_StaticCallbacks.UpdateStatusText(text);
            }
        }
        /// <summary>
        /// Edits the selected rule through the table's helper; when the helper returns false
        /// nothing in the dialog changes.
        /// </summary>
        private void OnRuleEdit(object sender, EventArgs e)
		{
			if (0 < m_dataGridViewRule.SelectedRows.Count) {
				int pos = m_dataGridViewRule.SelectedRows [0].Index;
				string guid =	m_dataGridViewRule[m_KGUID.Index, pos].Value as string;
				LordelinRule currRule = m_ruleMap [guid];
				if (currRule != null) {

					ILordelinRuleActionHelper helper = RuleManager.GetHelper (m_title);
					if (helper != null) {
						// The old upper-cased name is captured first because EditRule may rename
						// the rule, and m_nameMap must drop the old key.
						string oldName = currRule.Name.ToUpper ();
						if (!helper.EditRule (currRule, this)) {
							return;
                        }
                        m_ruleMap [currRule.KGUID] = currRule;
						m_nameMap.Remove (oldName);
						m_nameMap [currRule.Name.ToUpper ()] = currRule.KGUID;
						// The new name is written into the selected cell at index 2 when the
						// selection holds more than two cells.
						if (m_dataGridViewRule.SelectedCells.Count > 2)
							m_dataGridViewRule.SelectedCells [2].Value = currRule.Name;
						// Refreshes the detail boxes, lock icon and button states for the edited
						// row.
						SetCurrentRule (pos, true);
                        m_RulesChanged++;
                        m_RecentlyModifiedRules.Add(currRule);
                    }
				}
			}
		}

		private void OnRuleAdd(object sender, EventArgs e)
		{
			// Runs RuleAddDialog, builds a rule from its fields with UserName, and appends it as
			// the selected row.
			RuleAddDialog dlg = new RuleAddDialog (m_title);
            if (m_title == TableNames.UGS)
            {
                // UGS rule ids are capped at 50 characters in the dialog.
                dlg.SetTextRuleIDLength(50);
            }
			dlg.RuleNameMap = m_nameMap;
			DialogResult res = dlg.ShowDialog (this);
			if (DialogResult.OK != res) {
				dlg.Dispose ();
				return;
			}

			if (string.IsNullOrEmpty (dlg.RuleName))
				return;


			LordelinRule rule = new LordelinRule (m_title, dlg.RuleName, dlg.Reference, dlg.Description, UserName);
			// Extra column values are copied from the dialog into the rule by the table helper.
			actionHelper.SetExtraColumns (rule, dlg);
			m_ruleMap [rule.KGUID] = rule;
			m_nameMap [rule.Name.ToUpper ()] = rule.KGUID;

			// AddRow returns the new row's index, which is then selected.
			int pos = RuleManager.AddRow (m_title, m_dataGridViewRule, rule, false);
			SetCurrentRule (pos, true);
            // When the new rule is the only row, it is also marked as the used rule.
            if (m_dataGridViewRule.Rows.Count == 1)
            {
                SetRuleByRowNumber(0);//reset flag to first row
            }
			dlg.Dispose ();
		}

		/// <summary>
		/// Asks for confirmation, then moves the selected rule to the dumpster and removes it from
		/// the grid and both maps.
		/// </summary>
		private void OnRuleDelete(object sender, EventArgs e)
		{
			if (0 < m_dataGridViewRule.SelectedRows.Count) {
				DataGridViewRow row = m_dataGridViewRule.SelectedRows [0];
				int pos = row.Index;
				DialogResult res = MessageBox.Show (this, BrivoLor.Properties.Resources.RULE_DELETE, BrivoLor.Properties.Resources.CONFIRM, MessageBoxButtons.OKCancel);
				if (DialogResult.OK != res)
					return;
				string guid =	m_dataGridViewRule[m_KGUID.Index, pos].Value as string;
				string name = m_ruleMap [guid].Name.ToUpper ();
				// Added to m_dumpster before the map entry is removed, so Dumpster can still
				// report it.
				m_dumpster.Add (m_ruleMap [guid]);
				m_dataGridViewRule.Rows.Remove (row);
				m_nameMap.Remove (name);
				m_ruleMap.Remove (guid);
				// Selects the row above the deleted one, and SetCurrentRule clamps -1 to 0:
				// deleting row 3 selects row 2, deleting row 0 selects the new row 0, and an empty
				// grid clears the details.
				pos--;
				SetCurrentRule (pos, true);
                // If the deleted row held the AutoBuild used mark, no row is CHECKED any more, so
                // row 0 takes it; on an empty grid this marks nothing and leaves selectedRule
                // null.
                if(TableNames.AutoBuild == m_title) //if user hasn't used this rulebook before
                {
                    if (GetSelectedRuleRow() < 0)
                    {
                        SetRuleByRowNumber(0);//reset flag to first row
                    }
                }
				
			}
		}

		/// <summary>
		/// Copies the selected rule under the name chosen in RuleCopyDialog, passing UserName to
		/// Copy, then appends and selects the copy.
		/// </summary>
		private void OnRuleCopy(object sender, EventArgs e)
		{
			if (0 < m_dataGridViewRule.SelectedRows.Count) {
				int pos = m_dataGridViewRule.SelectedRows [0].Index;
				string guid =	m_dataGridViewRule[m_KGUID.Index, pos].Value as string;
				RuleCopyDialog dlg = new RuleCopyDialog();
                dlg.SourceName = m_dataGridViewRule [m_name.Index, pos].Value as string;
				dlg.RuleNameMap = m_nameMap;
				DialogResult res = dlg.ShowDialog (this);
				if (DialogResult.OK != res){
					dlg.Dispose ();
					return;
				}

				LordelinRule rule = m_ruleMap [guid].Copy(dlg.TargetName, UserName);
				m_ruleMap [rule.KGUID] = rule;
				m_nameMap [rule.Name.ToUpper ()] = rule.KGUID;

				pos = RuleManager.AddRow (m_title, m_dataGridViewRule, rule, false);
				SetCurrentRule (pos, true);
				dlg.Dispose ();
			}
		}

		/// <summary>
		/// With no selected row this falls back to row 0.
		/// </summary>
		private void m_dataGridViewRule_SelectionChanged(object sender, EventArgs e)
		{
			int pos = 0;
			if (0 < m_dataGridViewRule.SelectedRows.Count)
				pos = m_dataGridViewRule.SelectedRows [0].Index;
			SetCurrentRule (pos);
		}

		/// <summary>
		/// Clamps a negative pos to 0, selects that row when move is true and rows exist, then
		/// refreshes the details.
		/// </summary>
		private void SetCurrentRule (int pos, bool move)
		{
			if (pos < 0)
				pos = 0;
			if (move && 0 < m_dataGridViewRule.Rows.Count)
				m_dataGridViewRule.Rows [pos].Selected = true;
			SetCurrentRule (pos);
		}

		private void SetCurrentRule (int pos)
		{
			// Empty grid: every detail box is blanked and only Add is re-evaluated.
			if (m_dataGridViewRule.Rows.Count <= 0) {
				m_textRef.Text = "";
                m_textDescrip.Text = "";
				m_textEditedBy.Text = "";
				m_textEditedTime.Text = "";
                m_textCheckedBy.Text = "";
                m_textCheckedTime.Text = "";
                m_textLockedBy.Text = "";
                m_textLockedTime.Text = "";
				AccessLevelReview (-1);
			} else {
				string guid =	m_dataGridViewRule[m_KGUID.Index, pos].Value as string;
				LordelinRule rule = m_ruleMap [guid];
                m_textRef.Text = rule.Reference;
                m_textDescrip.Text = rule.Description;
                // Each who/when pair is shown only when a user name is set; the time is formatted
                // by the rulebook manager.
                if (String.IsNullOrEmpty(rule.AlteredBy))
                {
                    m_textEditedBy.Text = "";
                    m_textEditedTime.Text = "";
                }
                else
                {
                    m_textEditedBy.Text = rule.AlteredBy;
					m_textEditedTime.Text = RuleManager.ThisRulebookManager.GetFormatedDateString(rule.AlteredTime);
				}
                if (String.IsNullOrEmpty (rule.CheckedBy)) {
					m_textCheckedBy.Text = "";
					m_textCheckedTime.Text = "";
				} else {
					m_textCheckedBy.Text = rule.CheckedBy;
					m_textCheckedTime.Text = RuleManager.ThisRulebookManager.GetFormatedDateString(rule.CheckedTime);
                }
                if (String.IsNullOrEmpty(rule.LockedBy))
                {
                    m_textLockedBy.Text = "";
                    m_textLockedTime.Text = "";
                }
                else
                {
                    m_textLockedBy.Text = rule.LockedBy;
					m_textLockedTime.Text = RuleManager.ThisRulebookManager.GetFormatedDateString(rule.LockedTime);
				}
                // Redraws the lock icon from rule.Locked; only the value 1 shows the locked image.
                if (rule.Locked == 1)
                    m_dataGridViewRule[m_lock.Index, pos].Value = global::BrivoLor.Properties.Resources.LOCK;
                else
                    m_dataGridViewRule[m_lock.Index, pos].Value = global::BrivoLor.Properties.Resources.UNLOCK;
                    // The else has no braces, so this runs for locked and unlocked rules alike.
                    AccessLevelReview(pos);
			}
		}

		/// <summary>
		/// Enables buttons for row pos by access level. Edit, Delete and Copy start from whether
		/// any row exists and can only be narrowed. pos &lt; 0 re-evaluates only Add, for editors
		/// and librarian. Otherwise Add is left as it was, Edit also allows checkers, Copy and
		/// Delete allow editors and librarian, and Delete further needs the rule unlocked (Locked
		/// == 0).
		/// </summary>
		private void AccessLevelReview (int pos)
		{
			m_buttonEdit.Enabled = m_dataGridViewRule.Rows.Count > 0;
			m_buttonDelete.Enabled = m_dataGridViewRule.Rows.Count > 0;
			m_buttonCopy.Enabled = m_dataGridViewRule.Rows.Count > 0;
			if (pos < 0){
                //"add" button activation
                m_buttonAdd.Enabled = (
					(AccLevel.USER_BASE_EDITOR == AccessLevel) 
					|| (AccLevel.USER_PROJECT_EDITOR  == AccessLevel) 
					|| (AccLevel.USER_REVISION_EDITOR == AccessLevel) 
					|| (AccLevel.USER_LIBRARIAN == AccessLevel)
					);
			}
            else {
                //"edit" button activation
				if (m_buttonEdit.Enabled) {
					m_buttonEdit.Enabled = (
						(AccLevel.USER_BASE_EDITOR == AccessLevel) 
						|| (AccLevel.USER_PROJECT_EDITOR  == AccessLevel) 
						|| (AccLevel.USER_REVISION_EDITOR == AccessLevel)  
						|| (AccLevel.USER_LIBRARIAN == AccessLevel) 
						|| (AccLevel.USER_CHECKER == AccessLevel)
						);
                }
                //now, "copy" button activation
                if (m_buttonCopy.Enabled) {
					m_buttonCopy.Enabled = (
						(AccLevel.USER_BASE_EDITOR == AccessLevel) 
						|| (AccLevel.USER_PROJECT_EDITOR  == AccessLevel) 
						|| (AccLevel.USER_REVISION_EDITOR == AccessLevel) 
						|| (AccLevel.USER_LIBRARIAN == AccessLevel)
						);
				}
				//lastly, "delete" button activation
				if (m_buttonDelete.Enabled) {
					m_buttonDelete.Enabled = (
						(AccLevel.USER_BASE_EDITOR == AccessLevel) 
						|| (AccLevel.USER_PROJECT_EDITOR  == AccessLevel) 
						|| (AccLevel.USER_REVISION_EDITOR == AccessLevel) 
						|| (AccLevel.USER_LIBRARIAN == AccessLevel)
						);
					if (m_buttonDelete.Enabled) {
						// pos must be a valid row here; callers pass the current row.
						string guid = m_dataGridViewRule[m_KGUID.Index, pos].Value as string;
						m_buttonDelete.Enabled = (m_ruleMap [guid].Locked == 0);
					}
				}
			}

		}
		//////////////////////////////////////////////////////////////////////////////////////////////////////////
		public void SetupSelectedRuleEdit (LordelinRule r)
		{
			// Returns when InitializeComponent has not yet built the grid.
			if (null == m_dataGridViewRule) {
				return;
			}
			m_dataGridViewRule.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			if (m_dataGridViewRule.Rows.Count > 0){
				int idx = -1;
				// Stops at the first row whose KGUID and displayed name both match r; with no
				// match nothing is selected or refreshed.
				for (int i = 0; i < m_dataGridViewRule.Rows.Count && - 1 == idx; i++) {
					string guid =	m_dataGridViewRule["m_KGUID", i].Value as string;
					string name =	m_dataGridViewRule["m_name", i].Value as string;
					if (r.KGUID == guid && r.Name == name) {
						idx = i;
                    }
				}
				if (idx >= 0 && idx < m_dataGridViewRule.Rows.Count) {
					m_dataGridViewRule.Rows [idx].Selected = true;
					int pos = m_dataGridViewRule.SelectedRows [0].Index;
					SetCurrentRule (pos);
					AccessLevelReview (pos);
				}
			} 
			else {
				AccessLevelReview (-1);
			}

		}

		/// <summary>
		/// Like OnRuleEdit but only stores the rule back in m_ruleMap; m_nameMap, the name cell,
		/// RulesChanged and RecentlyModifiedRules are left unchanged.
		/// </summary>
		public void OnSelectedRuleEdit ()
		{
			if (0 < m_dataGridViewRule.SelectedRows.Count) {
				int pos = m_dataGridViewRule.SelectedRows [0].Index;
				string guid =	m_dataGridViewRule[m_KGUID.Index, pos].Value as string;
				LordelinRule currRule = m_ruleMap [guid];
				if (currRule != null) {
					ILordelinRuleActionHelper helper = RuleManager.GetHelper (m_title);
					if (helper != null) {
						if (!helper.EditRule (currRule, this)) {
							return;
						}
						m_ruleMap [currRule.KGUID] = currRule;
					}
				}
			}
		}

		/// <summary>
		/// Returns false when no row is selected or the helper declines the page edit, and true
		/// otherwise, including when the table has no helper.
		/// </summary>
		public bool OnSelectedRulePageEdit (int displayPageIndex)
		{
			if (0 < m_dataGridViewRule.SelectedRows.Count) {
				int pos = m_dataGridViewRule.SelectedRows [0].Index;
				string guid = m_dataGridViewRule [m_KGUID.Index, pos].Value as string;
				LordelinRule currRule = m_ruleMap [guid];
				if (currRule != null) {
					ILordelinRuleActionHelper helper = RuleManager.GetHelper (m_title);
					if (helper != null) {
						if (!helper.EditRuleFromPage (currRule, displayPageIndex, this)) {
							return false;
						}
						m_ruleMap [currRule.KGUID] = currRule;
					}
				}
				return true;
			}
			return false;
		}

        //////////////////////////////////////////////////////////////////////////////////////////////////////////
        public static IRuleSelectCallback StaticCallbacks
        {
            // Static, so one callback serves every RuleSelectView; here it is used only for help
            // requests, while status text goes through UGSStaticCallbacks.
            get
            {
                return s_StaticCallbacks;
            }

            set
            {
                s_StaticCallbacks = value;
            }
        }
        //////////////////////////////////////////////////////////////////////////////////////////////////////////
        private void m_buttonHelp_Click(object sender, EventArgs e)
        {
            // Tag holds a boxed int help id, unboxed to int before the cast to uint.
            if (s_StaticCallbacks != null)
                s_StaticCallbacks.OnCommandHelp((uint)(int)Tag);
        }

        /// <summary>
        /// Status-text sink used by control_Enter, control_Leave and the grid's CellClick; also
        /// static and shared by all instances.
        /// </summary>
        private static IUGSStaticCallbacks m_StaticCallbacks;
        public static IUGSStaticCallbacks UGSStaticCallbacks { get => m_StaticCallbacks; set => m_StaticCallbacks = value; }

        //////////////////////////////////////////////////////////////////////////////////////////////////////////
        private void SetSelectedRule()
        {
            // Marks the selected row as the used rule. Its used cell gets the selected radio image
            // and the "CHECKED" tag, and every other row gets "UNCHECKED"; GetSelectedRuleRow
            // reads the tag, not the image.
            if (0 == m_dataGridViewRule.SelectedRows.Count)
                return;
            int pos = m_dataGridViewRule.SelectedRows[0].Index;
            string guid = m_dataGridViewRule[m_KGUID.Index, pos].Value as string;
            this.selectedRule = this.m_ruleMap[guid];
            for (int nIndex = 0; nIndex < this.m_dataGridViewRule.Rows.Count; nIndex++)
            {
                if (m_dataGridViewRule.Rows[nIndex].Selected)
                {
                    m_dataGridViewRule.Rows[nIndex].Cells[m_used.Index].Value = global::BrivoLor.Properties.Resources.RadioSelected;
                    m_dataGridViewRule.Rows[nIndex].Cells[m_used.Index].Tag = "CHECKED";
                }
                else
                {
                    m_dataGridViewRule.Rows[nIndex].Cells[m_used.Index].Value = global::BrivoLor.Properties.Resources.RadioUnselected;
                    m_dataGridViewRule.Rows[nIndex].Cells[m_used.Index].Tag = "UNCHECKED";
                }
            }
        }

        /// <summary>
        /// Same marking as SetSelectedRule but by row index; a Row outside 0 to count-1 unchecks
        /// every row and leaves selectedRule null.
        /// </summary>
        public void SetRuleByRowNumber(int Row)
        {
            selectedRule = null;
            for (int nIndex = 0; nIndex < this.m_dataGridViewRule.Rows.Count; nIndex++)
            {
                if (nIndex == Row)
                {
                    this.m_dataGridViewRule.Rows[nIndex].Cells[m_used.Index].Value = global::BrivoLor.Properties.Resources.RadioSelected;
                    this.m_dataGridViewRule.Rows[nIndex].Cells[m_used.Index].Tag = "CHECKED";

                    string guid = m_dataGridViewRule[m_KGUID.Index, nIndex].Value as string;
                    selectedRule = m_ruleMap[guid];
                }
                else
                {
                    this.m_dataGridViewRule.Rows[nIndex].Cells[m_used.Index].Value = global::BrivoLor.Properties.Resources.RadioUnselected;
                    this.m_dataGridViewRule.Rows[nIndex].Cells[m_used.Index].Tag = "UNCHECKED";
                }
            }
        }

        /// <summary>
        /// If no rule was chosen or melnetorRules is null, melnetorRules is left untouched. Otherwise its
        /// contents are replaced by the single chosen rule.
        /// </summary>
        internal void GetSelectedRule(LordelinRules melnetorRules)
        {
            if (null == selectedRule)
                return;

            if (null == melnetorRules)
                return ;

            melnetorRules.Clear();
            melnetorRules.Add(selectedRule);
        }

        internal int GetSelectedRuleRow()
        {
            // Returns the first row whose used cell tag is "CHECKED", or -1; cells never marked
            // have a null tag and are skipped.
            int val = -1;
            for (int nIndex = 0; nIndex < this.m_dataGridViewRule.RowCount; nIndex++)
            {
                object tag = m_dataGridViewRule.Rows[nIndex].Cells[m_used.Index].Tag;
                if(tag != null && tag.ToString() == "CHECKED")
                {
                    val = nIndex;
                    break;
                }
            }
            return val;
        }

        //////////////////////////////////////////////////////////////////////////////////////////////////////////
        private void control_Leave(object sender, EventArgs e)
		{
			// Clears the status text when focus leaves a control.
			if (m_StaticCallbacks != null) {
				m_StaticCallbacks.UpdateStatusText (string.Empty);
            }
		}
	}
}

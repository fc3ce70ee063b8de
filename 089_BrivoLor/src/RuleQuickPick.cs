/*
 * Lets the user pick one rule of a table from a grid and shows that rule's reference, description
 * and edited, checked and locked details. The constructor records the preselected KGUIDs and adds
 * the helper's extra columns; the Rules setter then fills the lookup maps and adds one grid row
 * per rule. CurrentRule, set after Rules, picks the row that Load selects, and each selection
 * change reloads the detail fields and the chosen rule. The None button clears the choice before
 * the dialog closes with OK, so the caller then reads null from CurrentRule.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrivoLor
{
    public partial class RuleQuickPick : Form
    {
        /// <summary>
        /// The chosen rule returned through CurrentRule; null means no rule is picked.
        /// </summary>
        private LordelinRule m_myRule = null;
        /// <summary>
        /// Each rule is keyed by KGUID, and its upper-cased name maps to that KGUID; a later rule
        /// with the same key overwrites the map entry but still adds its own row.
        /// </summary>
        public LordelinRules Rules 
        {
            set
            {
                m_ruleMap.Clear();
                foreach (LordelinRule rule in value)
                {
                    m_ruleMap[rule.KGUID] = rule;
                    m_nameMap[rule.Name.ToUpper()] = rule.KGUID;
                    LordelinRule preMelnetorRule = null;
                    bool selected = false;
                    // A row is marked selected only if its KGUID appears in the preselection given
                    // to the constructor.
                    if (m_preMelnetor.TryGetValue(rule.KGUID, out preMelnetorRule))
                    {
                        selected = true;
                    }
                    RuleManager.AddRow(m_title, m_dataGridViewRule, rule, selected);
                }
            }
        }

        public LordelinRule CurrentRule
        {
            get { return m_myRule; }
            // The value must not be null, because its KGUID is read at once. A match on KGUID
            // wins; otherwise the name is compared case-insensitively, so an unlisted rule named
            // "abc" resolves to a listed rule named "ABC". With no match, Load selects the first
            // row.
            set 
            {
                LordelinRule rule = value;
                string kguid = rule.KGUID;
                // TryGetValue overwrites the local rule, which is why the name lookup reads value
                // again.
                if (m_ruleMap.TryGetValue(kguid, out rule))
                {
                    m_myRule = m_ruleMap[kguid];
                    return;
                }
                
                string name = value.Name.ToUpper();
                if (m_nameMap.TryGetValue(name, out kguid))
                {
                    m_myRule = m_ruleMap[kguid];
                    return;
                }

                m_myRule = null;
            }
        }
        
        private Dictionary<string, LordelinRule> m_ruleMap = new Dictionary<string, LordelinRule>();
        private Dictionary<string, string>  m_nameMap = new Dictionary<string, string>();
        /// <summary>
        /// Maps the KGUIDs of the preselected rules; only the presence of a key matters.
        /// </summary>
        private Dictionary<string, LordelinRule> m_preMelnetor = new Dictionary<string, LordelinRule>();
        /// <summary>
        /// Table this dialog lists; it is used for the caption, the helper lookup and row building.
        /// </summary>
        private TableNames m_title;
        
        /// <summary>
        /// preMelnetor may be null, meaning nothing is preselected. GetHelper must return a helper for
        /// id, because it is used here without a null check.
        /// </summary>
        public RuleQuickPick(TableNames id, LordelinRules preMelnetor)
        {
            m_title = id;
            // The preselection is filled before any Rules set, so that the setter can look it up.
            if (preMelnetor != null)
            {
                foreach (LordelinRule rule in preMelnetor)
                {
                    m_preMelnetor[rule.KGUID] = rule;
                }
            }
            InitializeComponent();
            
            ILordelinRuleActionHelper helper = RuleManager.GetHelper(id);
            // Extra columns are added after the four designer columns and before Rules adds any
            // rows.
            RuleManager.AddExtraColumns(m_dataGridViewRule, helper.ExtraColumnsFormat());
        }

        private void RuleQuickPick_Load(object sender, EventArgs e)
        {
            this.Text = String.Format("Rule Quick Pick: {0}", m_title.ToString());

            // FullRowSelect keeps SelectedRows filled for the SelectionChanged handler.
            m_dataGridViewRule.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            if (m_dataGridViewRule.Rows.Count > 0)
            {
                if (m_myRule == null)
                {
                    m_dataGridViewRule.Rows[0].Selected = true;
                }
                else
                {
                    foreach (DataGridViewRow row in m_dataGridViewRule.Rows)
                    {
                        string pos = row.Cells[m_KGUID.Index].Value as string;
                        if (pos == m_myRule.KGUID)
                        {
                            // Selecting a row raises SelectionChanged, which loads that rule's
                            // details.
                            m_dataGridViewRule.Rows[row.Index].Selected = true;
                        }
                    }
                }               
            }
            else
            {
                m_buttonOk.Enabled = false;
                m_buttonView.Enabled = false;
                // With an empty grid, -1 blanks every field and clears m_myRule.
                SetCurrentRule(-1);
            }
        }
        
        private void SetCurrentRule(int pos)
        {
            // For a valid row index, the rule is found by the row's KGUID cell; an unknown key
            // throws KeyNotFoundException. Each of the edited, checked and locked pairs is blanked
            // when its name is empty, so a time is never shown without a name.
            if (m_dataGridViewRule.Rows.Count > 0 && pos >= 0)
            {
                string kguid = m_dataGridViewRule[m_KGUID.Index, pos].Value as string;
                LordelinRule rule = m_ruleMap[kguid];
                m_myRule = rule;
                m_textRef.Text = rule.Reference;
                m_textDescrip.Text = rule.Description;
				if ( String.IsNullOrEmpty( rule.AlteredBy ) == true )
                {
                    m_textEditedBy.Text = "";
                    m_textEditedTime.Text = "";
                }
                else
                {
                    m_textEditedBy.Text = rule.AlteredBy;
                    m_textEditedTime.Text = rule.AlteredTime.ToString();
                }
                if ( String.IsNullOrEmpty( rule.CheckedBy ) == true )
                {
                    m_textCheckedBy.Text = "";
                    m_textCheckedTime.Text = "";
                }
                else
                {
                    m_textCheckedBy.Text = rule.CheckedBy;
                    m_textCheckedTime.Text = rule.CheckedTime.ToString();
                }
                if ( String.IsNullOrEmpty( rule.LockedBy ) == true )
                {
                    m_textLockedBy.Text = "";
                    m_textLockedTime.Text = "";
                }
                else
                {
                    m_textLockedBy.Text = rule.LockedBy;
                    m_textLockedTime.Text = rule.LockedTime.ToString();
                }
                
            }
            else
            {
                m_textRef.Text = "";
                m_textDescrip.Text = "";
                m_textEditedBy.Text = "";
                m_textEditedTime.Text = "";
                m_textCheckedBy.Text = "";
                m_textCheckedTime.Text = "";
                m_textLockedBy.Text = "";
                m_textLockedTime.Text = "";
                // When rows exist, a lost selection blanks the fields but keeps the last picked
                // rule.
                if (m_dataGridViewRule.Rows.Count <= 0)
                {
                    m_myRule = null;
                }
            }
        }

        /// <summary>
        /// None already closes the dialog with OK, so this null is what the caller reads.
        /// </summary>
        private void buttonNone_Click(object sender, EventArgs e)
        {
            m_myRule = null;
        }

        private void dataGridViewRule_SelectionChanged(object sender, EventArgs e)
        {
            int row = -1;
            if (m_dataGridViewRule.SelectedRows.Count > 0)
            {
                // MultiSelect is off, so at most one row is selected.
                row = m_dataGridViewRule.SelectedRows[0].Index;
            }
            SetCurrentRule(row);
        }

        private void buttonView_Click(object sender, EventArgs e)
        {
            // View does nothing when no rule is picked or the table has no helper.
            if (m_myRule == null)
            {
                return;
            }
            ILordelinRuleActionHelper helper = RuleManager.GetHelper(m_title);
            if (helper == null)
            {
                return;
            }
            helper.ViewRule(m_myRule, this);
        }
    }

}

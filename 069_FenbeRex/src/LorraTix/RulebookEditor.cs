// The editor of an Auto-Evaluation rule book: one tab a rule (bus, cable, generator, ...) with the
// rule's phase protection table in a grid. OK writes the rules back into the rule book entry
// (LordelinRule.RuleData, the XML of AutoStarRules) when the editor may change them.
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using BrivoLor;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace LorraTix
{
    public class RulebookEditor : Form
    {
        readonly bool m_CanEdit;
        readonly bool m_IsLordelinKey;
        LordelinRule m_Rule;
        AutoStarRules m_Rules;
        readonly TabControl m_Tabs = new TabControl();
        readonly Button m_OK = new Button();
        readonly Button m_Cancel = new Button();

        public RulebookEditor(bool CanEdit, bool IsLordelinKey)
        {
            m_CanEdit = CanEdit;
            m_IsLordelinKey = IsLordelinKey;
            Text = "Auto-Evaluation";
            ClientSize = new System.Drawing.Size(760, 520);
            StartPosition = FormStartPosition.CenterParent;
            m_Tabs.Dock = DockStyle.Fill;
            System.Windows.Forms.Panel buttons = new System.Windows.Forms.Panel { Dock = DockStyle.Bottom, Height = 36 };
            m_OK.Text = "OK";
            m_OK.SetBounds(590, 6, 75, 24);
            m_OK.Click += OnOK;
            m_Cancel.Text = "Cancel";
            m_Cancel.SetBounds(675, 6, 75, 24);
            m_Cancel.DialogResult = DialogResult.Cancel;
            buttons.Controls.Add(m_OK);
            buttons.Controls.Add(m_Cancel);
            Controls.Add(m_Tabs);
            Controls.Add(buttons);
            AcceptButton = m_OK;
            CancelButton = m_Cancel;
        }

        public RulebookEditor(bool IsLordelinKey)
            : this(true, IsLordelinKey)
        {
        }

        public StaticCallbackSet StaticCallbacks { get; set; }

        /// <summary>The tabs of the rules; the caller may pick the one shown first.</summary>
        public TabControl TabControl { get { return m_Tabs; } }

        public bool CanEdit { get { return m_CanEdit; } }

        /// <summary>The rule book entry shown; setting it reads its rules and builds the tabs.</summary>
        public LordelinRule Rule
        {
            get { return m_Rule; }
            set
            {
                m_Rule = value;
                m_Rules = new AutoStarRules(value);
                BuildTabs();
            }
        }

        /// <summary>The rules as edited so far.</summary>
        public AutoStarRules Rules { get { return m_Rules; } }

        void BuildTabs()
        {
            m_Tabs.TabPages.Clear();
            if (m_Rules == null)
                return;
            if (m_Rule != null)
                Text = m_Rule.Name;
            foreach (System.Collections.DictionaryEntry entry in m_Rules.RuleList)
            {
                AutoStarRuleBase rule = entry.Value as AutoStarRuleBase;
                if (rule == null)
                    continue;
                TabPage page = new TabPage(entry.Key.ToString());
                GridGroupingControl grid = new GridGroupingControl { Dock = DockStyle.Fill };
                rule.CreateGrid(grid, rule.ColumnSettings, rule.PhaseProtectionRules);
                SetGridReadOnly(grid, !m_CanEdit);
                page.Controls.Add(grid);
                m_Tabs.TabPages.Add(page);
            }
        }

        void OnOK(object sender, EventArgs e)
        {
            if (m_CanEdit && m_Rule != null && m_Rules != null)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(AutoStarRules));
                using (StringWriter sw = new StringWriter())
                {
                    serializer.Serialize(sw, m_Rules);
                    m_Rule.RuleData = sw.ToString();
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>A read-only grid takes no edits, new rows or removals.</summary>
        public static void SetGridReadOnly(GridGroupingControl Grid, bool ReadOnly)
        {
            if (Grid == null)
                return;
            Grid.TableDescriptor.AllowEdit = !ReadOnly;
            Grid.TableDescriptor.AllowNew = !ReadOnly;
            Grid.TableDescriptor.AllowRemove = !ReadOnly;
        }
    }
}

using System.Collections;
using System.Windows.Forms;

namespace BrivoLor
{
    /// <summary>
    /// Editor of an AutoBuild rule: its spacing and voltage rules (AutoBuildRule), opened by
    /// AutoBuildRuleHelper. A record with no rule data yet starts from the default rules.
    /// </summary>
    public class AutoBuildRuleBookEditor : RuleBookEditorForm
    {
        const int ID_HELP_RULEBOOK_AUTOBUILD = 3990;

        private static IUGSStaticCallbacks s_StaticCallbacks;

        public AutoBuildRuleBookEditor(AccLevel accessLevel, bool displayChangesInRed, bool isLordelinKey)
            : this(false, accessLevel, displayChangesInRed, isLordelinKey)
        {
        }

        public AutoBuildRuleBookEditor(bool readOnly, AccLevel accessLevel, bool displayChangesInRed, bool isLordelinKey)
            : base(readOnly, accessLevel, displayChangesInRed, isLordelinKey)
        {
        }

        public static IUGSStaticCallbacks StaticCallbacks
        {
            get { return s_StaticCallbacks; }
            set { s_StaticCallbacks = value; }
        }

        protected override string EditorTitle { get { return "AutoBuild Rule Book"; } }

        /// <summary>
        /// The record's rule set; with no stored XML both rules start from their defaults.
        /// </summary>
        internal static AutoBuildRule Load(LordelinRule rule)
        {
            AutoBuildRule set = new AutoBuildRule(rule);
            if (set.spacingRuleProps == null)
            {
                set.spacingRuleProps = new SpacingRule();
                set.spacingRuleProps.DefaultData();
            }
            if (set.voltageRuleProps == null)
            {
                set.voltageRuleProps = new VoltageRule();
                set.voltageRuleProps.DefaultData();
            }
            set.UpdateVersion();
            return set;
        }

        protected override SortedList LoadRuleList(LordelinRule rule)
        {
            return Load(rule).RuleList;
        }

        protected override string SaveRuleList(SortedList rules)
        {
            AutoBuildRule set = new AutoBuildRule(rules);
            return Serialize(typeof(AutoBuildRule), set);
        }

        protected override void OnHelp()
        {
            if (s_StaticCallbacks != null)
                s_StaticCallbacks.OnCommandHelp(ID_HELP_RULEBOOK_AUTOBUILD);
        }

        /// <summary>
        /// Adds an AC voltage of the rule's filter standard to the rule's voltage list, active, and
        /// stores the rule set; false when that voltage is already listed for the standard.
        /// </summary>
        public static bool AddVoltage(LordelinRule rule, float kV)
        {
            AutoBuildRule set = Load(rule);
            VoltageRule voltages = set.voltageRuleProps;
            int standard = voltages.filter.standard;
            foreach (VoltageRule.VoltageItem item in voltages.voltages)
            {
                if (item.standard == standard && item.kV == kV)
                    return false;
            }
            voltages.voltages.Add(new VoltageRule.VoltageItem(kV, standard, true));
            voltages.SetNeedsToBeVerified(VoltageRuleBits.VoltageValue);
            rule.RuleData = Serialize(typeof(AutoBuildRule), set);
            return true;
        }
    }
}

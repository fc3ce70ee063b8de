using System.Collections;

namespace BrivoLor
{
    /// <summary>
    /// Editor of a UGS rule: its conduit size and circuit level rules (UgsRules), opened by
    /// UGSRuleHelper. A record with no rule data starts from the defaults of its type column.
    /// </summary>
    public class UgsRuleBookEditor : RuleBookEditorForm
    {
        const int ID_HELP_RULEBOOK_UGS = 3604;

        private static IUGSStaticCallbacks s_StaticCallbacks;

        public UgsRuleBookEditor(AccLevel accessLevel, bool displayChangesInRed, bool isLordelinKey)
            : this(false, accessLevel, displayChangesInRed, isLordelinKey)
        {
        }

        public UgsRuleBookEditor(bool readOnly, AccLevel accessLevel, bool displayChangesInRed, bool isLordelinKey)
            : base(readOnly, accessLevel, displayChangesInRed, isLordelinKey)
        {
        }

        public static IUGSStaticCallbacks StaticCallbacks
        {
            get { return s_StaticCallbacks; }
            set { s_StaticCallbacks = value; }
        }

        protected override string EditorTitle { get { return "UGS Rule Book"; } }

        protected override SortedList LoadRuleList(LordelinRule rule)
        {
            UgsRules set = new UgsRules(rule);
            set.UpdateVersion();
            return set.RuleList;
        }

        protected override string SaveRuleList(SortedList rules)
        {
            return Serialize(typeof(UgsRules), new UgsRules(rules));
        }

        protected override void OnHelp()
        {
            if (s_StaticCallbacks != null)
                s_StaticCallbacks.OnCommandHelp(ID_HELP_RULEBOOK_UGS);
        }
    }
}

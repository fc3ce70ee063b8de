// Host side of 089_BrivoLor (the rule manager for .rul rule books): the verb "rulemanager" and
// RuleBookHost, a plain implementation of the main program's interfaces to the rule manager
// (ILordelinRuleMangerAlert, ILordelinRuleCheckerAlert, IUGSStaticCallbacks, IRuleSelectCallback)
// that writes what it is told to the console. HostRuleTableHelper stands in for the AutoStar
// table's helper, which the TCC module (069) registers in the main program: rows only, no editor.
// Rule books are named to the manager in Windows form (backslashes), as the main program does;
// run under MONO_IOMAP=all.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BrivoLor;

namespace MainApp
{
    public class RuleBookHost : ILordelinRuleMangerAlert, ILordelinRuleCheckerAlert, IUGSStaticCallbacks, IRuleSelectCallback, IMergeReport, IWin32Window
    {
        public readonly List<string> Log = new List<string>();
        public string User = Environment.UserName;

        public void Write(string line)
        {
            Log.Add(line);
            Console.WriteLine(line);
        }

        public void OnFileChanged(string name, string fullpath) { Write("file changed: " + fullpath); }
        public void OnFileCreated(string name, string fullpath) { Write("file created: " + fullpath); }
        public void OnFileDeleted(string name, string fullpath) { Write("file deleted: " + fullpath); }
        public void OnFileRenamed(string name, string oldname, string fullpath, string oldpath) { Write("file renamed: " + oldpath + " -> " + fullpath); }
        public string GetFormatedDateString(DateTime Date) { return Date.ToString("yyyy-MM-dd HH:mm:ss"); }

        // the main program's frame, a hidden window here: the checker tree is shown owned by it
        private Form frame;
        private IntPtr Frame
        {
            get
            {
                if (frame == null)
                    frame = new Form { Text = "Rule book host", ShowInTaskbar = false };
                return frame.Handle;
            }
        }
        public IntPtr Mainfrm { get { return Frame; } }
        public IntPtr Handle { get { return IntPtr.Zero; } }

        public void SelectedNodeInfo(RuleCheckerInfo info)
        {
            Write(string.Format("checker: {0} altered by {1} {2}, checked by {3} {4}, checked {5}", info.Name, info.AlteredBy,
                GetFormatedDateString(info.AlteredTime), info.CheckedBy, GetFormatedDateString(info.CheckedTime), info.CheckedFlag));
        }
        public IntPtr CheckerWnd { get { return Frame; } }

        public void UpdateStatusText(string Text) { if (!string.IsNullOrEmpty(Text)) Write("status: " + Text); }
        public string GetProjectUserName() { return User; }
        public void OnCommandHelp(uint ID) { Write("help topic " + ID); }

        public void TotalRule(uint count) { Write("merging " + count + " rule(s)"); }
        public void Abort(uint reason) { Write("merge aborted: " + reason); }
        public void MergingFile(string fileName) { Write("merging file " + fileName); }
        public bool MergingItem(TableNames id, string kguid, string ruleName, int index) { return true; }
        public bool MergingResult(TableNames id, string kguid, string ruleName, int result, int index)
        {
            Write(string.Format("{0} {1}: {2}", id, ruleName, result == 0 ? "merged" : "failed"));
            return true;
        }

        /// <summary>Hands the host's callbacks to the rule manager's dialogs and helpers.</summary>
        public void Register()
        {
            UGSRuleHelper.StaticCallbacks = this;
            RuleSelectView.StaticCallbacks = this;
            RuleSelectView.UGSStaticCallbacks = this;
            RuleAddDialog.UGSStaticCallbacks = this;
            RuleCopyDialog.UGSStaticCallbacks = this;
            RuleMergeDlg.UGSStaticCallbacks = this;
            RuleMergeConfirm.UGSStaticCallbacks = this;
            RuleMergeFinish.UGSStaticCallbacks = this;
            if (RuleManager.GetHelper(TableNames.AutoStar) == null)
                RuleManager.RegisterHelper(TableNames.AutoStar, new HostRuleTableHelper());
        }
    }

    /// <summary>
    /// Stand-in of the AutoStar table's helper (the TCC module's, not loaded here): the table keeps
    /// its rows, at the layout it is created with (version 1), and offers no viewer or editor.
    /// </summary>
    public class HostRuleTableHelper : ILordelinRuleActionHelper
    {
        public AccLevel UserAccessLevel { get; set; }
        public bool DisplayChangesInRed { get; set; }
        public bool IsAnLordelinKey { get; set; }
        public Form CreateRuleViewer(LordelinRule Rule, IWin32Window host) { return null; }
        public void ViewRule(LordelinRule rule, Form editor, bool toggle) { }
        public void ViewRule(LordelinRule Rule, IWin32Window host) { }
        public bool EditRule(LordelinRule Rule, IWin32Window host) { return false; }
        public bool EditRuleFromPage(LordelinRule Rule, int pageDisplayIndex, IWin32Window host) { return false; }
        public object GetCheckerData(LordelinRule Rule) { return null; }
        public bool SetCheckerData(LordelinRule Rule, object CheckerData) { return false; }
        public void SetExtraColumns(LordelinRule Rule, RuleAddDialog dlg) { }
        public ExtraColumns ExtraColumnsFormat() { return null; }
        public int TableVersion() { return 1; }
        public int Convert(string fileName, int version) { return 1; }
        public void ResetNeedsToBeVerified(LordelinRule BaseRule) { }
    }

    public static partial class Verbs
    {
        /// <summary>
        /// rulemanager &lt;file.rul&gt; &lt;command&gt; [args] [--user NAME] [--level N]:
        /// create | info | edit TABLE | editrule TABLE NAME [PAGE] | view TABLE NAME | pick TABLE NAME |
        /// quickpick TABLE [NAME] | merge SOURCE.rul | mergedlg [TARGET.rul...] | check [all] | purge [TABLE] | voltage NAME KV.
        /// TABLE is AutoStar, LFVoltAlert, UGS or AutoBuild; the level is an AccLevel number
        /// (default 2, project editor).
        /// </summary>
        public static int rulemanager(string[] args)
        {
            RuleBookHost host = new RuleBookHost();
            int level = (int)AccLevel.USER_PROJECT_EDITOR;
            List<string> a = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--user" && i + 1 < args.Length) host.User = args[++i];
                else if (args[i] == "--level" && i + 1 < args.Length) level = int.Parse(args[++i]);
                else a.Add(args[i]);
            }
            if (a.Count < 2)
            {
                Console.WriteLine("usage: rulemanager <file.rul> create|info|edit|editrule|view|pick|quickpick|merge|mergedlg|check|purge|voltage [args] [--user NAME] [--level N]");
                return 1;
            }
            string file = WindowsPath(a[0]);
            string command = a[1];

            RuleManager manager = NewManager(host, level);
            try
            {
                if (command == "create")
                {
                    int created = manager.Create(file);
                    host.Write(string.Format("create {0}: {1}", file, created));
                    if (created < 0)
                        return 2;
                }
                else if (command == "merge")
                {
                    // the source's rules are listed first; the manager then holds the target
                    string source = WindowsPath(a[2]);
                    Dictionary<string, TableNames> path = new Dictionary<string, TableNames>();
                    if (Open(host, manager, source) < 0)
                        return 2;
                    foreach (TableNames id in RuleTables())
                    {
                        Dictionary<string, string> names = null;
                        manager.GetRuleNames(id, ref names);
                        foreach (string key in names.Values)
                            path[key] = id;
                    }
                    manager.Close();
                    manager = NewManager(host, level);
                    if (Open(host, manager, file) < 0)
                        return 2;
                    bool merged = RuleManager.Merge(source, file, path, host);
                    host.Write("merge: " + (merged ? "done" : "failed") + ", save: " + manager.Save());
                    return merged ? 0 : 3;
                }

                int opened = Open(host, manager, file);
                if (opened < 0)
                    return 2;
                switch (command)
                {
                    case "create":
                    case "info":
                        break;
                    case "edit":
                        host.Write("rules changed: " + manager.DoRuleEditing(Table(a[2]), new LordelinRules(), host));
                        break;
                    case "editrule":
                    {
                        LordelinRule rule = Pick(host, manager, Table(a[2]), a[3]);
                        if (rule == null)
                            return 3;
                        bool edited = manager.DoOneRulePageEditing(Table(a[2]), rule, a.Count > 4 ? int.Parse(a[4]) : 0, host);
                        host.Write("edited: " + edited);
                        break;
                    }
                    case "view":
                    {
                        LordelinRule rule = Pick(host, manager, Table(a[2]), a[3]);
                        if (rule == null)
                            return 3;
                        manager.DoOneRuleView(Table(a[2]), rule, host);
                        break;
                    }
                    case "pick":
                        if (Pick(host, manager, Table(a[2]), a[3]) == null)
                            return 3;
                        break;
                    case "quickpick":
                    {
                        // the rule picked so far, by name when one is given
                        LordelinRule rule = new LordelinRule(string.Empty, a.Count > 3 ? a[3] : string.Empty);
                        if (!manager.QuickPick(Table(a[2]), ref rule, new LordelinRules(), host) || rule == null)
                        {
                            host.Write("no rule picked");
                            return 3;
                        }
                        WriteRule(host, rule);
                        break;
                    }
                    case "mergedlg":
                    {
                        // the rule books named after the command are the host's recent files,
                        // offered as merge targets
                        for (int i = 2; i < a.Count; i++)
                            manager.m_comboDownHistory.Add(WindowsPath(a[i]));
                        string target = null;
                        bool merged = RuleManager.DoFileMerge(ref target, host);
                        host.Write("merge: " + (merged ? "done" : "not done") + (target == null ? "" : ", load " + target));
                        break;
                    }
                    case "check":
                    {
                        // the checker tree lists what awaits a check; "check all" signs off every rule
                        // altered by someone else
                        RuleCheckerTree tree = RuleManager.DoChecker(host);
                        tree.ToShow(false);
                        if (a.Count > 2 && a[2] == "all")
                        {
                            host.Write("checked: " + tree.SetCheckAll());
                            tree.ToHide();
                        }
                        else
                            Application.Run(tree);
                        break;
                    }
                    case "purge":
                        host.Write("purged: " + (a.Count > 2 ? manager.PurgeRules(a[2]) : manager.PurgeDatabase()));
                        break;
                    case "voltage":
                    {
                        LordelinRule rule = Pick(host, manager, TableNames.AutoBuild, a[2]);
                        if (rule == null)
                            return 3;
                        float kV = float.Parse(a[3], System.Globalization.CultureInfo.InvariantCulture);
                        host.Write("voltage added: " + manager.AddAutoBuildVoltage(kV, rule.KGUID, rule.Name));
                        break;
                    }
                    default:
                        host.Write("unknown command " + command);
                        return 1;
                }
                if (manager.IsModified)
                    host.Write("save: " + manager.Save());
                WriteBook(host, manager);
                return 0;
            }
            finally
            {
                manager.Close();
                RuleManager.Terminate();
            }
        }

        static RuleManager NewManager(RuleBookHost host, int level)
        {
            host.Register();
            RuleManager manager = new RuleManager(host, false);
            manager.UserName = host.User;
            manager.AccessLevel = level;
            return manager;
        }

        static int Open(RuleBookHost host, RuleManager manager, string file)
        {
            int test = manager.OpenTest(file);
            int opened = test < 0 ? test : manager.Open(file);
            host.Write(string.Format("open {0}: {1}{2}", file, opened, opened == 1 ? " (read-only, locked by another user)" : ""));
            return opened;
        }

        // the manager is given paths the way the main program names them, with backslashes
        static string WindowsPath(string path)
        {
            return Path.GetFullPath(path).Replace('/', '\\');
        }

        static TableNames Table(string name)
        {
            return (TableNames)Enum.Parse(typeof(TableNames), name, true);
        }

        static IEnumerable<TableNames> RuleTables()
        {
            return new[] { TableNames.AutoStar, TableNames.LFVoltAlert, TableNames.UGS, TableNames.AutoBuild };
        }

        static LordelinRule Pick(RuleBookHost host, RuleManager manager, TableNames id, string name)
        {
            Dictionary<string, string> names = null;
            manager.GetRuleNames(id, ref names);
            string key;
            if (!names.TryGetValue(name, out key))
            {
                host.Write(string.Format("no rule {0} in {1}", name, id));
                return null;
            }
            LordelinRule rule = new LordelinRule(key, name);
            if (!manager.RulePick(id, ref rule))
            {
                host.Write(string.Format("rule {0} could not be read", name));
                return null;
            }
            WriteRule(host, rule);
            return rule;
        }

        static void WriteRule(RuleBookHost host, LordelinRule rule)
        {
            host.Write(string.Format("rule {0} [{1}] ref '{2}' descr '{3}' locked {4} altered by {5}", rule.Name, rule.KGUID,
                rule.Reference, rule.Description, rule.Locked, rule.AlteredBy));
            if (!string.IsNullOrEmpty(rule.RuleData))
                host.Write(rule.RuleData);
        }

        static void WriteBook(RuleBookHost host, RuleManager manager)
        {
            host.Write(string.Format("{0}: version {1}, read-only {2}", manager.FileName, RuleManager.DatabaseVersion(manager.FileName), manager.IsReadOnly));
            foreach (TableNames id in RuleTables())
            {
                Dictionary<string, string> names = null;
                manager.GetRuleNames(id, ref names);
                host.Write(string.Format("  {0}: {1}", id, string.Join(", ", new List<string>(names.Keys).ToArray())));
            }
        }
    }
}

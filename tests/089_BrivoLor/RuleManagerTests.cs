using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BrivoLor;
using MainApp;
using Xunit;

// The rule manager is one per process (RuleManager.ThisRulebookManager), so these tests run one at a time.
[CollectionDefinition("RuleManager", DisableParallelization = true)]
public class RuleManagerCollection { }

[Collection("RuleManager")]
public class RuleManagerTests
{
    // A manager that stores rules the way the rule dialogs hand them back, for test data.
    class SeedManager : RuleManager
    {
        public SeedManager(ILordelinRuleMangerAlert alert) : base(alert, false) { }
        public void Put(TableNames id, LordelinRule rule) { Assert.Equal(0, UpdateRule(id, rule)); }
    }

    static string NewDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "brivolor_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    static string Win(string path) { return path.Replace('/', '\\'); }

    static string Run(params string[] args)
    {
        var output = new StringWriter();
        TextWriter saved = Console.Out;
        Console.SetOut(output);
        try
        {
            int rc = Verbs.rulemanager(args);
            return rc + "\n" + output;
        }
        finally
        {
            Console.SetOut(saved);
        }
    }

    // A rule book made by the verb, filled with the given (table, name, user) rules.
    static string Book(string dir, string name, params Tuple<TableNames, string, string>[] rules)
    {
        string file = Path.Combine(dir, name);
        Assert.StartsWith("0\n", Run(file, "create", "--user", "alice"));
        var host = new RuleBookHost();
        host.Register();
        var seed = new SeedManager(host) { UserName = "alice" };
        Assert.Equal(0, seed.Open(Win(file)));
        foreach (var r in rules)
        {
            var rule = new LordelinRule(r.Item1, r.Item2, "ref " + r.Item2, "descr " + r.Item2, r.Item3);
            rule.ViewerColumns = RuleManager.GetHelper(r.Item1).ExtraColumnsFormat();
            if (r.Item1 == TableNames.UGS)
            {
                rule.ViewerColumns[0].Value = "Conduit Size";
                rule.ViewerColumns[1].Value = "inches";
            }
            seed.Put(r.Item1, rule);
        }
        Assert.Equal(0, seed.Save());
        seed.Close();
        RuleManager.Terminate();
        return file;
    }

    static LordelinRule Read(string file, TableNames id, string name)
    {
        var host = new RuleBookHost();
        host.Register();
        var manager = new RuleManager(host, false) { UserName = "reader" };
        try
        {
            Assert.True(manager.Open(Win(file)) >= 0);
            Dictionary<string, string> names = null;
            manager.GetRuleNames(id, ref names);
            string key;
            if (!names.TryGetValue(name, out key))
                return null;
            LordelinRule rule = new LordelinRule(key, name);
            Assert.True(manager.RulePick(id, ref rule));
            return rule;
        }
        finally
        {
            manager.Close();
            RuleManager.Terminate();
        }
    }

    static Tuple<TableNames, string, string> R(TableNames id, string name, string user = "alice")
    {
        return Tuple.Create(id, name, user);
    }

    // Runs the action on an STA thread while the steps act, in turn, on the dialogs the action opens.
    static void Drive(Action action, params Tuple<Type, Action<Form>>[] steps)
    {
        Exception failure = null;
        var queue = new Queue<Tuple<Type, Action<Form>>>(steps);
        var thread = new Thread(() =>
        {
            // an exception in a dialog's handler fails the test instead of opening an error dialog
            Application.ThreadException += (s, e) => { if (failure == null) failure = e.Exception; };
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (failure != null)
                {
                    // a failed step closes the dialogs, so the action returns
                    foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToArray())
                        open.Close();
                    return;
                }
                if (queue.Count == 0) { timer.Stop(); return; }
                var step = queue.Peek();
                // the step waits until its dialog is the one on top
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                if (f == null || f.GetType() != step.Item1) return;
                queue.Dequeue();
                f.BeginInvoke((Action)(() => step.Item2(f)));
            };
            timer.Start();
            try { action(); }
            catch (Exception ex) { failure = ex; }
            finally
            {
                timer.Dispose();
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    f.Close();
            }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        Assert.True(thread.Join(TimeSpan.FromMinutes(3)), "dialogs did not close, waiting for " + (queue.Count > 0 ? queue.Peek().Item1.Name : "none"));
        if (failure != null)
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
        Assert.Empty(queue);
    }

    static Tuple<Type, Action<Form>> On<T>(Action<T> act) where T : Form
    {
        return Tuple.Create(typeof(T), (Action<Form>)(f => act((T)f)));
    }

    static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);
    }

    static void Click(Form f, string button) { Field<Button>(f, button).PerformClick(); }

    [Fact]
    public void RuleBook_CreateOpenSaveAs_KeepsOneWriterByLockFile()
    {
        string dir = NewDir();
        string file = Path.Combine(dir, "book.rul");
        string output = Run(file, "create", "--user", "alice");
        Assert.StartsWith("0\n", output);
        Assert.Contains("version 4, read-only False", output);
        Assert.False(File.Exists(Path.Combine(dir, "book.~rul")));

        var host = new RuleBookHost();
        host.Register();
        var first = new RuleManager(host, false) { UserName = "alice" };
        var second = new RuleManager(host, false) { UserName = "bob" };
        try
        {
            Assert.Equal(-1, second.Create(Win(Path.Combine(dir, "x.txt"))));
            second.UserName = null;
            Assert.Equal(-3, second.Create(Win(Path.Combine(dir, "nouser.rul"))));
            second.UserName = "bob";

            Assert.Equal(0, first.Open(Win(file)));
            Assert.True(File.Exists(Path.Combine(dir, "book.~rul")));
            // the lock file is held: a second opener gets the book read-only and cannot save it
            Assert.Equal(50, second.OpenTest(Win(file)));
            Assert.Equal(1, second.Open(Win(file)));
            Assert.True(second.IsReadOnly);
            Assert.Equal(-2, second.Save());
            second.Close();
            Assert.True(File.Exists(Path.Combine(dir, "book.~rul")));

            string copy = Path.Combine(dir, "copy.rul");
            Assert.Equal(0, first.SaveAs(Win(copy)));
            Assert.True(File.Exists(copy));
            Assert.False(File.Exists(Path.Combine(dir, "book.~rul")));
            Assert.True(File.Exists(Path.Combine(dir, "copy.~rul")));
            Assert.Equal(4, RuleManager.DatabaseVersion(Win(copy)));
            first.Close();
            Assert.False(File.Exists(Path.Combine(dir, "copy.~rul")));
            Assert.Equal(0, RuleManager.CreateTest(Win(Path.Combine(dir, "none.rul"))));
            Assert.Equal(-2, first.Open(Win(Path.Combine(dir, "none.rul"))));
        }
        finally
        {
            first.Close();
            second.Close();
            RuleManager.Terminate();
        }
    }

    [Fact]
    public void RuleBook_UpperCaseExtension_KeepsTheBookAfterClose()
    {
        string dir = NewDir();
        string file = Path.Combine(dir, "BOOK.RUL");
        Assert.StartsWith("0\n", Run(file, "create", "--user", "alice"));
        Assert.True(File.Exists(file));
        Assert.StartsWith("0\n", Run(file, "info"));
    }

    [Fact]
    public void Merge_IntoBookLockedByAnother_ReportsFailure()
    {
        string dir = NewDir();
        string source = Book(dir, "source.rul", R(TableNames.AutoBuild, "A1"));
        string target = Book(dir, "target.rul", R(TableNames.AutoBuild, "T1"));
        var host = new RuleBookHost();
        host.Register();
        var locker = new RuleManager(host, false) { UserName = "bob" };
        var manager = new RuleManager(host, false) { UserName = "alice" };
        try
        {
            Assert.Equal(0, locker.Open(Win(target)));
            Assert.Equal(0, manager.Open(Win(source)));
            Dictionary<string, string> names = null;
            manager.GetRuleNames(TableNames.AutoBuild, ref names);
            var path = new Dictionary<string, TableNames> { { names["A1"], TableNames.AutoBuild } };
            Assert.False(RuleManager.Merge(Win(source), Win(target), path, null));
        }
        finally
        {
            manager.Close();
            locker.Close();
            RuleManager.Terminate();
        }
    }

    [Fact]
    public void Edit_AddEditAndCopyUgsRule_ThroughTheDialogs()
    {
        string dir = NewDir();
        string file = Book(dir, "ugs.rul");
        string output = null;
        Drive(() => output = Run(file, "edit", "UGS", "--user", "alice"),
            On<RuleSelectView>(f => Click(f, "m_buttonAdd")),
            On<RuleAddDialog>(f =>
            {
                Field<TextBox>(f, "m_textRuleID").Text = "U1";
                Field<TextBox>(f, "m_textRef").Text = "spec 7";
                Click(f, "m_buttonOK");
            }),
            On<RuleSelectView>(f => Click(f, "m_buttonEdit")),
            On<UgsRuleBookEditor>(f =>
            {
                DataGridView grid = f.Controls.OfType<TabControl>().First().TabPages[0].Controls.OfType<DataGridView>().First();
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => ((string)r.Cells[0].Value).EndsWith(".TextTop"));
                row.Cells[1].Value = "5";
                f.Controls.OfType<Panel>().First().Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            }),
            On<RuleSelectView>(f => Click(f, "m_buttonCopy")),
            On<RuleCopyDialog>(f =>
            {
                Field<TextBox>(f, "m_textTo").Text = "U2";
                Click(f, "m_buttonOK");
            }),
            On<RuleSelectView>(f => Click(f, "m_buttonClose")));

        Assert.Contains("rules changed: 1", output);
        Assert.Contains("UGS: U1, U2", output);
        LordelinRule u1 = Read(file, TableNames.UGS, "U1");
        Assert.Equal("spec 7", u1.Reference);
        Assert.Contains("TextTop=\"5\"", u1.RuleData);
        Assert.Equal("Conduit Size", u1.ViewerColumns[0].Value);
        Assert.Contains("TextTop=\"5\"", Read(file, TableNames.UGS, "U2").RuleData);
    }

    [Fact]
    public void Pick_ByNameAndByQuickPickDialog()
    {
        string dir = NewDir();
        string file = Book(dir, "pick.rul", R(TableNames.AutoBuild, "B1"), R(TableNames.AutoBuild, "B2"));
        string output = Run(file, "pick", "AutoBuild", "B2");
        Assert.StartsWith("0\n", output);
        Assert.Contains("rule B2 [", output);
        Assert.Contains("descr 'descr B2'", output);
        Assert.StartsWith("3\n", Run(file, "pick", "AutoBuild", "B3"));

        Drive(() => output = Run(file, "quickpick", "AutoBuild"),
            On<RuleQuickPick>(f =>
            {
                DataGridView grid = Field<DataGridView>(f, "m_dataGridViewRule");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => "B1".Equals(c.Value)));
                grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                row.Selected = true;
                Click(f, "m_buttonOk");
            }));
        Assert.Contains("rule B1 [", output);
    }

    [Fact]
    public void Merge_BringsSourceRulesIn_ReplacingSameNamedOnes()
    {
        string dir = NewDir();
        string source = Book(dir, "source.rul", R(TableNames.UGS, "S1"), R(TableNames.AutoBuild, "A1"));
        string target = Book(dir, "target.rul", R(TableNames.AutoBuild, "A1"), R(TableNames.AutoBuild, "T1"));
        string keyBefore = Read(target, TableNames.AutoBuild, "A1").KGUID;

        string output = Run(target, "merge", source, "--user", "alice");
        Assert.StartsWith("0\n", output);
        Assert.Contains("merge: done, save: 0", output);
        LordelinRule a1 = Read(target, TableNames.AutoBuild, "A1");
        Assert.Equal(keyBefore, a1.KGUID);
        Assert.NotNull(Read(target, TableNames.UGS, "S1"));
        Assert.NotNull(Read(target, TableNames.AutoBuild, "T1"));
        Assert.Contains("successfully", File.ReadAllText(target + ".log"));
    }

    [Fact]
    public void MergeDialogs_OpenBookIntoRecentFile_WithReport()
    {
        string dir = NewDir();
        string source = Book(dir, "open.rul", R(TableNames.AutoBuild, "A1"), R(TableNames.UGS, "S1"));
        string target = Book(dir, "recent.rul", R(TableNames.AutoBuild, "T1"));
        string report = null;
        string output = null;
        Drive(() => output = Run(source, "mergedlg", target, "--user", "alice"),
            On<RuleMergeDlg>(f =>
            {
                Field<ComboBox>(f, "m_comboDown").SelectedIndex = 0;
                Click(f, "m_buttonNext");
            }),
            On<RuleMergeConfirm>(f => Click(f, "m_buttonMerge")),
            On<RuleMergeFinish>(f =>
            {
                report = Field<TextBox>(f, "m_textBox").Text;
                Click(f, "m_buttonFinish");
            }));
        Assert.Contains("merge: done", output);
        Assert.Contains("Merging A1 ..... Completed", report);
        Assert.Contains("Merging S1 ..... Completed", report);
        Assert.NotNull(Read(target, TableNames.AutoBuild, "A1"));
        Assert.NotNull(Read(target, TableNames.UGS, "S1"));
        Assert.NotNull(Read(target, TableNames.AutoBuild, "T1"));
    }

    [Fact]
    public void Checker_SignsOffOnlyRulesAlteredBySomeoneElse()
    {
        string dir = NewDir();
        string file = Book(dir, "check.rul", R(TableNames.AutoBuild, "B1"), R(TableNames.UGS, "U1"));

        string own = Run(file, "check", "all", "--user", "alice", "--level", "5");
        Assert.Contains("checked: False", own);
        Assert.True(string.IsNullOrEmpty(Read(file, TableNames.AutoBuild, "B1").CheckedBy));

        string output = Run(file, "check", "all", "--user", "bob", "--level", "5");
        Assert.Contains("checked: True", output);
        Assert.Equal("bob", Read(file, TableNames.AutoBuild, "B1").CheckedBy);
        Assert.Equal("bob", Read(file, TableNames.UGS, "U1").CheckedBy);
    }

    [Fact]
    public void AutoBuildVoltage_AddedOncePerStandard_AndPurgeEmptiesTable()
    {
        string dir = NewDir();
        string file = Book(dir, "volt.rul", R(TableNames.AutoBuild, "B1"), R(TableNames.UGS, "U1"));
        Assert.Contains("voltage added: True", Run(file, "voltage", "B1", "0.9"));
        Assert.Contains("voltage added: False", Run(file, "voltage", "B1", "0.9"));
        string data = Read(file, TableNames.AutoBuild, "B1").RuleData;
        Assert.Contains("kV=\"0.9\"", data);
        Assert.Contains("kV=\"0.208\"", data);

        Assert.Contains("purged: 1", Run(file, "purge", "AutoBuild"));
        Assert.Null(Read(file, TableNames.AutoBuild, "B1"));
        Assert.NotNull(Read(file, TableNames.UGS, "U1"));
    }

    [Fact]
    public void AutoBuildRule_StoredWithAnOlderVersion_GetsTheDefaultDCVoltages()
    {
        // rule data is written with a rule book manager in place, as the program has one
        new RuleManager(new RuleBookHost(), false) { UserName = "alice" };
        try
        {
            var rule = new LordelinRule("k1", "B1") { RuleData = "<AutoBuildRule Version=\"1\"><VoltageRule /></AutoBuildRule>" };
            Assert.True(AutoBuildRuleBookEditor.AddVoltage(rule, 0.9f));
            Assert.Contains("<DCVoltageItem", rule.RuleData);
        }
        finally { RuleManager.Terminate(); }
    }

    [Fact]
    public void AutoBuildEditor_OpensOnPage_WritesSettings_ViewerIsReadOnly()
    {
        string dir = NewDir();
        string file = Book(dir, "autobuild.rul", R(TableNames.AutoBuild, "B1"));
        string output = null;
        int page = -1;
        Drive(() => output = Run(file, "editrule", "AutoBuild", "B1", "1"),
            On<AutoBuildRuleBookEditor>(f =>
            {
                TabControl tabs = f.Controls.OfType<TabControl>().First();
                page = tabs.SelectedIndex;
                DataGridView grid = tabs.TabPages[1].Controls.OfType<DataGridView>().First();
                grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "VoltageRule.filter.kV").Cells[1].Value = "13.8";
                f.Controls.OfType<Panel>().First().Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            }));
        Assert.Equal(1, page);
        Assert.Contains("edited: True", output);
        Assert.Contains("kV=\"13.8\"", Read(file, TableNames.AutoBuild, "B1").RuleData);

        bool okEnabled = true;
        Drive(() => output = Run(file, "view", "AutoBuild", "B1"),
            On<AutoBuildRuleBookEditor>(f =>
            {
                Button[] buttons = f.Controls.OfType<Panel>().First().Controls.OfType<Button>().ToArray();
                okEnabled = buttons.First(b => b.Text == "OK").Enabled;
                buttons.First(b => b.Text == "Close").PerformClick();
            }));
        Assert.False(okEnabled);
    }

    [Fact]
    public void AccessControlList_CheckerLevelMakesControlsDisplayOnly()
    {
        var text = new LordelinTextBox();
        var button = new LordelinButton();
        var controls = new AccessControlList { text, button };
        controls.ImplementAccessLevel((int)AccLevel.USER_PROJECT_EDITOR, false);
        Assert.False(text.DisplayOnly);
        controls.ImplementAccessLevel((int)AccLevel.USER_CHECKER, false);
        Assert.True(text.DisplayOnly);
        Assert.True(button.DisplayChanges);
        button.Changed = true;
        Assert.Equal(button.VerifyColor, button.ForeColor);
        controls.ImplementAccessLevel(15, false);
        Assert.True(text.CheckerMode);
        Assert.Same(button, controls[(ILordelinUserControl)button]);
    }

    [Fact]
    public void DisplayOnlyTextBox_IgnoresTheDeleteKey()
    {
        var text = new LordelinTextBox { Text = "abc", DisplayOnly = true };
        text.Select(0, 1);
        var key = Message.Create(text.Handle, 0x100 /*WM_KEYDOWN*/, (IntPtr)(int)Keys.Delete, IntPtr.Zero);
        typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(text, new object[] { key });
        Assert.Equal("abc", text.Text);
    }

    [Fact]
    public void UgsRules_ConduitSizeRuleAlone_CircuitLevelsOtherwise_SizesRoundTrip()
    {
        // rule data is written with a rule book manager in place, as the program has one
        new RuleManager(new RuleBookHost(), false) { UserName = "alice" };
        try { UgsRulesRoundTrip(); } finally { RuleManager.Terminate(); }
    }

    static void UgsRulesRoundTrip()
    {
        var rule = new LordelinRule(TableNames.UGS, "U", null, null, "alice");
        rule.ViewerColumns = new UGSRuleHelper_Columns().Get();
        rule.ViewerColumns[0].Value = "Conduit Size";
        rule.ViewerColumns[1].Value = "cm";
        var conduitOnly = new UgsRules(rule);
        Assert.Null(conduitOnly.clRuleProps);

        Dictionary<string, ConduitSizeData> sizes = conduitOnly.csRuleProps.BuildConduitSizeDataList(true);
        Assert.Equal(7, sizes.Count);
        Assert.Equal(12, sizes["PVC-40"].ConduitSizeAvalableList.Count);
        ConduitSizeAvailable pvc4 = sizes["PVC-40"].ConduitSizeAvalableList["103"];
        Assert.Equal(pvc4.OD - 2 * pvc4.Thickness, pvc4.ID, 3);
        sizes["PVC-40"].IsUsed = true;
        pvc4.Available = true;
        Assert.True(pvc4.IsNeedsToBeVerified(ConduitSizeBits.Available));
        conduitOnly.csRuleProps.BuildConduitSizeDataList(sizes, true);
        Assert.True(conduitOnly.csRuleProps.BuildConduitSizeDataList(true)["PVC-40"].ConduitSizeAvalableList["103"].Available);

        rule.ViewerColumns[0].Value = "Circuit Level";
        var both = new UgsRules(rule);
        Assert.Equal((int)CircuitLevelMax.Max, both.clRuleProps.CircuitLevelList.Count);
        UgsRules.ResetNeedsToBeVerified(rule);
        var stored = new UgsRules(rule);
        Assert.Equal(0u, stored.csRuleProps.NeedsToBeVerified);
        Assert.Equal(0u, ((CircuitLevelRule.CircuitLevel)stored.clRuleProps.CircuitLevelList[0]).NeedsToBeVerified);
    }

    [Fact]
    public void ConduitSizeRule_InchDefaults_FourInchPvc80_AndOdChangeFlagsOnlyOd()
    {
        var rule = new ConduitSizeRule();
        rule.DefaultData(false);
        ConduitSizeAvailable pvc80 = rule.BuildConduitSizeDataList(false)["PVC-80"].ConduitSizeAvalableList["4"];
        Assert.Equal(0.337f, pvc80.Thickness);
        pvc80.ResetNeedsToBeVerified();
        pvc80.OD = 5f;
        Assert.True(pvc80.IsNeedsToBeVerified(ConduitSizeBits.OD));
        Assert.False(pvc80.IsNeedsToBeVerified(ConduitSizeBits.Available));
        Assert.False(pvc80.IsNeedsToBeVerified(ConduitSizeBits.ID));
    }

    class UGSRuleHelper_Columns
    {
        public ExtraColumns Get()
        {
            UGSRuleHelper.RegisterRuleHelper(false);
            return RuleManager.GetHelper(TableNames.UGS).ExtraColumnsFormat();
        }
    }
}

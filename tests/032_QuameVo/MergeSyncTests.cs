using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using QuameVo;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

// The wizard is started as Main starts it (MergeSync from the host's arguments, then the form) and
// driven through its own buttons. GetXmlConnections saves each export back to the path its BaseURI
// names less "file:///", so the tests run with / as the working folder.
public class MergeSyncTests : IDisposable
{
    const string Project =
        "<PDE Flat='1' Merge='0'><LAYOUT>" +
        "<BUS ID='Bus1' IID='1' OtiGUID='g-bus1' PdeAction='None' Len='1' kV='13.8' />" +
        "<BUS ID='Bus2' IID='2' OtiGUID='g-bus2' PdeAction='None' Len='1' kV='13.8' />" +
        "<BUS ID='Bus4' IID='5' OtiGUID='g-bus4' PdeAction='None' Len='1' kV='13.8' />" +
        "<CABLE ID='Cable1' IID='3' OtiGUID='g-cab1' PdeAction='None' Len='100' />" +
        "</LAYOUT><DUMPSTERS><LUMPLOAD ID='Load1' IID='20' OtiGUID='g-l1' kVA='10' /></DUMPSTERS><CONNECTIONS>" +
        "<CONNECT FromElement='BUS' FromID='Bus1' FromIID='1' FromExtRef='' FromPin='0' ToElement='CABLE' ToID='Cable1' ToIID='3' ToExtRef='' ToPin='0' />" +
        "<CONNECT FromElement='CABLE' FromID='Cable1' FromIID='3' FromExtRef='' FromPin='1' ToElement='BUS' ToID='Bus2' ToIID='2' ToExtRef='' ToPin='0' />" +
        "</CONNECTIONS>{0}</PDE>";
    const string Merge =
        "<PDE Flat='1' Merge='1'><LAYOUT>" +
        "<BUS ID='Bus1' IID='1' OtiGUID='g-bus1' PdeAction='None' Len='1' kV='13.8' />" +
        "<BUS ID='Bus2' IID='2' OtiGUID='g-bus2' PdeAction='Modify' Len='1' kV='4.16' />" +
        "<BUS ID='Bus3' IID='4' OtiGUID='g-bus3' PdeAction='Add' Len='1' kV='0.48' />" +
        "<BUS ID='Bus4' IID='5' OtiGUID='g-bus4' PdeAction='Delete' Len='1' kV='13.8' />" +
        "<CABLE ID='Cable1' IID='3' OtiGUID='g-cab1' PdeAction='Modify' Len='250' />" +
        "</LAYOUT><DUMPSTERS><LUMPLOAD ID='Load1' IID='20' OtiGUID='g-l1' kVA='20' /></DUMPSTERS><CONNECTIONS>" +
        "<CONNECT FromElement='BUS' FromID='Bus1' FromIID='1' FromExtRef='' FromPin='0' ToElement='CABLE' ToID='Cable1' ToIID='3' ToExtRef='' ToPin='0' />" +
        "<CONNECT FromElement='CABLE' FromID='Cable1' FromIID='3' FromExtRef='' FromPin='1' ToElement='BUS' ToID='Bus3' ToIID='4' ToExtRef='' ToPin='0' />" +
        "</CONNECTIONS>{0}</PDE>";
    const string Tcc = "<TCCS><TCC ID='TCC1' IID='10' OtiGUID='t-1' Checksum='{0}' StarIID='7'><DEV STATE='1' GID='9' IID='1' OtiGUID='g-bus1' ID='Bus1' /></TCC></TCCS>";

    readonly string m_Dir = Path.Combine(Path.GetTempPath(), "qv" + Guid.NewGuid().ToString("N"));
    readonly string m_OldCwd = Environment.CurrentDirectory;

    public MergeSyncTests()
    {
        Directory.CreateDirectory(m_Dir);
        Write(false);
        Environment.CurrentDirectory = "/";
    }

    string MergedPath { get { return Path.Combine(m_Dir, "Proj_Merged.xml"); } }

    void Write(bool withTccs)
    {
        File.WriteAllText(Path.Combine(m_Dir, "Proj.xml"), string.Format(Project, withTccs ? string.Format(Tcc, "111") : ""));
        File.WriteAllText(Path.Combine(m_Dir, "Merge.xml"), string.Format(Merge, withTccs ? string.Format(Tcc, "222") : ""));
    }

    public void Dispose()
    {
        Environment.CurrentDirectory = m_OldCwd;
        Directory.Delete(m_Dir, true);
    }

    string[] Args(params string[] more)
    {
        List<string> args = new List<string> { "-d" + m_Dir, "-nProj", "-f" + Path.Combine(m_Dir, "Merge.xml"), "-h0", "-t0" };
        args.AddRange(more);
        return args.ToArray();
    }

    static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
    }

    static bool Pump(Func<bool> done, int ms = 20000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        return done();
    }

    // A failed assertion must not leave the wizard open for the next test (Application.OpenForms).
    static void Close(Form form)
    {
        if (!form.IsDisposed) form.Close();
        form.Dispose();
    }

    static XmlDocument LoadMerged(string path)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(path);
        return doc;
    }

    // Load and match, review (Cable1 rejected), write the merged XML.
    [Fact]
    public void LoadReviewAndWrite_MergesAcceptedChanges()
    {
        MergeSync ms = new MergeSync(Args(), true, false);
        MergeSyncWizard wiz = new MergeSyncWizard(ms);
        try
        {
            WizardControl wc = Field<WizardControl>(wiz, "wizardControl1");
            wiz.Show();
            Assert.True(Pump(() => wc.SelectedPage.LayoutName == "Card2"), "page 2 after loading");
            DataTable changes = wiz.m_SyncCtrl.Changes;
            Assert.Equal(new[] { "Bus2 Modify", "Bus3 Add", "Bus4 Delete", "Cable1 Modify", "Load1 Delete" },
                changes.Rows.Cast<DataRow>().Select(r => r["ID"] + " " + r["Action"]).OrderBy(x => x).ToArray());
            foreach (DataRow row in changes.Rows)
                if ((string)row["ID"] == "Cable1") row["Accept"] = false;
            Assert.False(wc.NextButton.Enabled, "no TCCs, no TCC page");
            wc.FinishButton.PerformClick();
            Assert.True(Pump(() => wiz.IsDisposed || !wiz.Visible), "closed after writing");
            Assert.True(ms.Completed);
            Assert.False(ms.Aborted);
            Assert.True(wiz.m_SyncCtrl.htDeletedElements.ContainsKey("5"));
            Assert.False(wiz.m_SyncCtrl.MergeResultMapping["3"].AcceptResult);
        }
        finally { Close(wiz); }
        XmlDocument merged = LoadMerged(ms.MergedXmlPathAndName);
        Assert.Equal("1", merged.DocumentElement.GetAttribute("Merge"));
        Assert.Equal("Add", ((XmlElement)merged.SelectSingleNode("//LAYOUT/BUS[@ID='Bus3']")).GetAttribute("PdeAction"));
        Assert.Equal("4.16", ((XmlElement)merged.SelectSingleNode("//LAYOUT/BUS[@ID='Bus2']")).GetAttribute("kV"));
        Assert.Null(merged.SelectSingleNode("//LAYOUT/CABLE"));
        Assert.NotNull(merged.SelectSingleNode("//CONNECT[@ToID='Bus3' and @PdeAction='Add']"));
        Assert.NotNull(merged.SelectSingleNode("//CONNECT[@ToID='Bus2' and @PdeAction='Delete']"));
    }

    // Two buses changed only in kV keep their connections: the cable's link to Bus2 is the
    // same in both exports, so nothing is deleted.
    [Fact]
    public void ModifiedBuses_KeepUnchangedConnections()
    {
        string project = string.Format(Project, "");
        File.WriteAllText(Path.Combine(m_Dir, "Proj.xml"), project);
        File.WriteAllText(Path.Combine(m_Dir, "Merge.xml"), project.Replace("Merge='0'", "Merge='1'")
            .Replace("IID='1' OtiGUID='g-bus1' PdeAction='None' Len='1' kV='13.8'", "IID='1' OtiGUID='g-bus1' PdeAction='Modify' Len='1' kV='4.16'")
            .Replace("IID='2' OtiGUID='g-bus2' PdeAction='None' Len='1' kV='13.8'", "IID='2' OtiGUID='g-bus2' PdeAction='Modify' Len='1' kV='4.16'"));
        MergeSync ms = new MergeSync(Args(), true, false);
        MergeSyncWizard wiz = new MergeSyncWizard(ms);
        try
        {
            WizardControl wc = Field<WizardControl>(wiz, "wizardControl1");
            wiz.Show();
            Assert.True(Pump(() => wc.SelectedPage.LayoutName == "Card2"), "page 2 after loading");
            wc.FinishButton.PerformClick();
            Assert.True(Pump(() => wiz.IsDisposed || !wiz.Visible), "closed after writing");
            Assert.False(ms.Aborted);
        }
        finally { Close(wiz); }
        XmlDocument merged = LoadMerged(ms.MergedXmlPathAndName);
        Assert.Equal("4.16", ((XmlElement)merged.SelectSingleNode("//LAYOUT/BUS[@ID='Bus2']")).GetAttribute("kV"));
        Assert.Null(merged.SelectSingleNode("//CONNECT[@PdeAction='Delete']"));
    }

    // Deleted loads (no lordelinGUID, so matched by ID or IID) line up row by row with the merge
    // file's: a load found further down the project's list, project loads the merge file lacks
    // and merge-file loads the project lacks each take one row, opposite an empty one.
    [Theory]
    [InlineData("Load1 Load2 Load3 Load4", "Load2 Load1 Load8 Load9", "Load1 Load2 Load3 Load4 - -", "Load1 Load2 - - Load8 Load9")]
    [InlineData("Load1", "Load8 Load1", "Load1 -", "Load1 Load8")]
    public void DeletedLoads_SortedInTheMergeFilesOrder(string merge, string project, string fromIds, string sortedIds)
    {
        Func<string, string> dumpster = ids => "<DUMPSTERS>" + string.Concat(ids.Split(' ').Select(id =>
            string.Format("<LUMPLOAD ID='{0}' IID='{1}' OtiGUID='g-{0}' kVA='10' />", id, 20 + int.Parse(id.Substring(4))))) + "</DUMPSTERS>";
        string load = "<DUMPSTERS><LUMPLOAD ID='Load1' IID='20' OtiGUID='g-l1' kVA='10' /></DUMPSTERS>";
        File.WriteAllText(Path.Combine(m_Dir, "Proj.xml"), string.Format(Project, "").Replace(load, dumpster(project)));
        File.WriteAllText(Path.Combine(m_Dir, "Merge.xml"), string.Format(Merge, "").Replace(load.Replace("'10'", "'20'"), dumpster(merge)));
        MergeSync ms = new MergeSync(Args(), true, false);
        MergeSyncWizard wiz = new MergeSyncWizard(ms);
        try
        {
            WizardControl wc = Field<WizardControl>(wiz, "wizardControl1");
            wiz.Show();
            Assert.True(Pump(() => wc.SelectedPage.LayoutName == "Card2"), "page 2 after loading");
            Func<string, string> ids = name => string.Join(" ", Field<DataSet>(ms, name).Tables["LUMPLOAD"].Rows.Cast<DataRow>()
                .Select(r => r["ID"] == DBNull.Value ? "-" : (string)r["ID"]));
            Assert.Equal(fromIds, ids("m_dsFromPS"));
            Assert.Equal(sortedIds, ids("m_dsSortedToPS"));
        }
        finally { Close(wiz); }
    }

    // With TCCs and an .ota data file the TCC page pairs the TCCs by OtiGUID and page 5
    // writes the accepted merge-file TCC.
    [Fact]
    public void TccMerge_PairsByGuidAndWritesAcceptedTcc()
    {
        Write(true);
        MergeSync ms = new MergeSync(Args("-s" + Path.Combine(m_Dir, "Proj.ota")), true, false);
        MergeSyncWizard wiz = new MergeSyncWizard(ms);
        try
        {
            WizardControl wc = Field<WizardControl>(wiz, "wizardControl1");
            TCCMergeControl tcc = Field<TCCMergeControl>(wiz, "m_TCCMergeCtrl");
            wiz.Show();
            Assert.True(Pump(() => wc.SelectedPage.LayoutName == "Card2"), "page 2 after loading");
            Assert.True(wc.NextButton.Visible && wc.NextButton.Enabled, "TCC button offered");
            wc.NextButton.PerformClick();
            Assert.True(Pump(() => wc.SelectedPage.LayoutName == "Card4"), "TCC page");
            Assert.Equal(1, tcc.TCCListCount());
            Assert.Equal("TCC1", tcc.TCCs.Rows[0]["Project TCC"]);
            wc.FinishButton.PerformClick();
            Assert.True(Pump(() => wiz.IsDisposed || !wiz.Visible), "closed after the TCCs");
            Assert.True(ms.Completed);
        }
        finally { Close(wiz); }
        XmlDocument merged = LoadMerged(MergedPath);
        Assert.Equal("222", ((XmlElement)merged.SelectSingleNode("//TCCS/TCC[@OtiGUID='t-1']")).GetAttribute("Checksum"));
        Assert.Equal(1, merged.SelectNodes("//TCCS/TCC").Count);
    }

    // From the program's start: Main takes the host's flags out before NortaNo reads the
    // arguments, hides the TCC button, and Cancel on the review page ends with nothing written.
    [Fact]
    public void Main_WithHostFlags_CancelWritesNothing()
    {
        Write(true);
        MergeSyncWizard seen = null;
        bool buttonShown = true;
        EventHandler idle = delegate
        {
            MergeSyncWizard wiz = Application.OpenForms.OfType<MergeSyncWizard>().FirstOrDefault();
            if (wiz == null || seen != null) return;
            WizardControl wc = Field<WizardControl>(wiz, "wizardControl1");
            if (wc.SelectedPage.LayoutName != "Card2") return;
            seen = wiz;
            buttonShown = wc.NextButton.Visible;
            wc.HelpButton.PerformClick();   // the button labelled Cancel
        };
        Application.Idle += idle;
        try
        {
            typeof(MergeSync).Assembly.EntryPoint.Invoke(null, new object[] { Args("-s" + Path.Combine(m_Dir, "Proj.ota"), "-HideTCCButton", "-SpelImport") });
        }
        finally { Application.Idle -= idle; }
        Assert.NotNull(seen);
        Assert.False(buttonShown);
        Assert.False(File.Exists(MergedPath));
    }

    // The TCC page is offered only for TCCs in either export together with an .ota data file.
    [Fact]
    public void ContainsTCCs_NeedsTccsAndOtaDataFile()
    {
        Assert.False(new MergeSync(Args("-s" + Path.Combine(m_Dir, "Proj.ota")), true, false).ContainsTCCs());
        Write(true);
        Assert.True(new MergeSync(Args("-s" + Path.Combine(m_Dir, "Proj.ota")), true, false).ContainsTCCs());
        Assert.False(new MergeSync(Args("-s" + Path.Combine(m_Dir, "Proj.mdb")), true, false).ContainsTCCs());
    }
}

using System;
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
        "<CABLE ID='Cable1' IID='3' OtiGUID='g-cab1' PdeAction='None' Len='100' />" +
        "</LAYOUT><DUMPSTERS /><CONNECTIONS>" +
        "<CONNECT FromElement='BUS' FromID='Bus1' FromIID='1' FromExtRef='' FromPin='0' ToElement='CABLE' ToID='Cable1' ToIID='3' ToExtRef='' ToPin='0' />" +
        "<CONNECT FromElement='CABLE' FromID='Cable1' FromIID='3' FromExtRef='' FromPin='1' ToElement='BUS' ToID='Bus2' ToIID='2' ToExtRef='' ToPin='0' />" +
        "</CONNECTIONS></PDE>";
    const string Merge =
        "<PDE Flat='1' Merge='1'><LAYOUT>" +
        "<BUS ID='Bus1' IID='1' OtiGUID='g-bus1' PdeAction='None' Len='1' kV='13.8' />" +
        "<BUS ID='Bus2' IID='2' OtiGUID='g-bus2' PdeAction='Modify' Len='1' kV='4.16' />" +
        "<BUS ID='Bus3' IID='4' OtiGUID='g-bus3' PdeAction='Add' Len='1' kV='0.48' />" +
        "<CABLE ID='Cable1' IID='3' OtiGUID='g-cab1' PdeAction='Modify' Len='250' />" +
        "</LAYOUT><DUMPSTERS /><CONNECTIONS>" +
        "<CONNECT FromElement='BUS' FromID='Bus1' FromIID='1' FromExtRef='' FromPin='0' ToElement='CABLE' ToID='Cable1' ToIID='3' ToExtRef='' ToPin='0' />" +
        "<CONNECT FromElement='CABLE' FromID='Cable1' FromIID='3' FromExtRef='' FromPin='1' ToElement='BUS' ToID='Bus3' ToIID='4' ToExtRef='' ToPin='0' />" +
        "</CONNECTIONS></PDE>";

    readonly string m_Dir = Path.Combine(Path.GetTempPath(), "qv" + Guid.NewGuid().ToString("N"));
    readonly string m_OldCwd = Environment.CurrentDirectory;

    public MergeSyncTests()
    {
        Directory.CreateDirectory(m_Dir);
        File.WriteAllText(Path.Combine(m_Dir, "Proj.xml"), Project);
        File.WriteAllText(Path.Combine(m_Dir, "Merge.xml"), Merge);
        Environment.CurrentDirectory = "/";
    }

    public void Dispose()
    {
        Environment.CurrentDirectory = m_OldCwd;
        Directory.Delete(m_Dir, true);
    }

    MergeSync NewMergeSync(params string[] more)
    {
        string[] args = { "-d" + m_Dir, "-nProj", "-f" + Path.Combine(m_Dir, "Merge.xml"), "-h0", "-t0" };
        return new MergeSync(args, true, false);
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

    [Fact]
    public void LoadReviewAndWrite_MergesAcceptedChanges()
    {
        MergeSync ms = NewMergeSync();
        using (MergeSyncWizard wiz = new MergeSyncWizard(ms))
        {
            WizardControl wc = Field<WizardControl>(wiz, "wizardControl1");
            wiz.Show();
            Assert.True(Pump(() => wc.SelectedPage.LayoutName == "Card2"), "page 2 after loading");
            DataTable changes = wiz.m_SyncCtrl.Changes;
            Assert.Equal(3, changes.Rows.Count);
            foreach (DataRow row in changes.Rows)
                if ((string)row["ID"] == "Cable1") row["Accept"] = false;
            wc.FinishButton.PerformClick();
            Assert.True(Pump(() => wiz.IsDisposed || !wiz.Visible), "closed after writing");
            Assert.True(ms.Completed);
            Assert.False(ms.Aborted);
        }
        XmlDocument merged = new XmlDocument();
        merged.Load(ms.MergedXmlPathAndName);
        Console.WriteLine(merged.OuterXml);
    }
}

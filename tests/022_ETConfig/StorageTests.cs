using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static ETConfig.Tests.Driver;

namespace ETConfig.Tests
{
    public class StorageTests
    {
        // On the Databases and Storage page the playback data path check without a database
        // instance reports it (the SQL Server query itself ends at SqlClient); the disk limits and the
        // monthly event collection are kept, and Apply sets the collection type in the event log.
        [Fact]
        public void StoragePage_PathCheckNeedsInstance_LimitsKept_MonthlyEventCollection()
        {
            string dir = NewDir();
            string log = null;
            ConfigState cs = null;
            ApplyTests.WithEnv(dir, () => OnSta(() =>
            {
                Form1 f = Open(Path.Combine(dir, "cfg.xml"), dir);
                try
                {
                    Get<TabControl>(f, "tabControl1").SelectedTab = Get<TabPage>(f, "tabPageDBStorage");
                    Application.DoEvents();
                    SqlPaths(f, dir);
                    Get<Syncfusion.Windows.Forms.Tools.ComboBoxAdv>(f, "comboPBDBServer").Text = "";
                    Call(f, "buttonAutoCheckPBSqlDataPath_Click", Get<object>(f, "buttonAutoCheckPBSqlDataPath"), EventArgs.Empty);
                    Assert.Contains("Must set database instance for Playback Server", Log(f));
                    Get<Syncfusion.Windows.Forms.Tools.IntegerTextBox>(f, "integerTextBoxDiskSpaceMarginal").IntegerValue = 60;
                    Get<Syncfusion.Windows.Forms.Tools.IntegerTextBox>(f, "integerTextBoxDiskSpaceCritical").IntegerValue = 90;
                    Get<ComboBox>(f, "Combo_EventCollectionType").SelectedItem = "Monthly";
                    Click(f, "buttonApply_Click");
                    cs = Get<ConfigState>(f, "currentConfigState");
                    log = Log(f);
                }
                finally { f.Close(); }
            }));
            Assert.Equal(60, cs.storageLimits.DiskSpaceMarginal);
            Assert.Equal(90, cs.storageLimits.DiskSpaceCritical);
            Assert.Equal("Monthly", cs.storageLimits.MongoEventCollectionType);
            Assert.Contains("Using events_" + DateTime.UtcNow.ToString("yyyyMM") + " colection(s) for Event Logging.", log);
            Assert.NotEmpty(Directory.GetFiles(Path.Combine(dir, "mongo"), "*", SearchOption.AllDirectories));
        }

        // With no event collection type chosen the rest of the page is still saved, and Apply
        // writes an event logging connection with several options into the comtrade config as text.
        [Fact]
        public void StoragePage_NoCollectionTypeChosen_ConnectionWithOptionsWrittenToComtradeConfig()
        {
            string dir = NewDir();
            string xml = Path.Combine(dir, "ET_NXComtradeConfig.xml");
            File.WriteAllText(xml, "<config><conn_string>mongodb://old</conn_string></config>");
            const string conn = "mongodb://h1:27017,h2:27017/?replicaSet=rs0&w=1";
            ConfigState cs = null;
            ApplyTests.WithEnv(dir, () => OnSta(() =>
            {
                Form1 f = Open(Path.Combine(dir, "cfg.xml"), dir);
                try
                {
                    Get<TabControl>(f, "tabControl1").SelectedTab = Get<TabPage>(f, "tabPageDBStorage");
                    Application.DoEvents();
                    SqlPaths(f, dir);
                    Get<ComboBox>(f, "Combo_EventCollectionType").SelectedIndex = -1;
                    Get<TextBox>(f, "textBox_AdditionalPathsToMonitor").Text = "C:\\a";
                    Get<TextBox>(f, "textBox_EventLoggingConnectionString").Text = conn;
                    Click(f, "buttonApply_Click");
                    cs = Get<ConfigState>(f, "currentConfigState");
                }
                finally { f.Close(); }
            }));
            Assert.Equal("C:\\a", cs.storageLimits.AdditionalPathsToMonitor);
            Assert.Equal("Capped", cs.storageLimits.MongoEventCollectionType);
            XmlDocument doc = new XmlDocument();
            doc.Load(xml);
            Assert.Equal(conn, doc.DocumentElement["conn_string"].InnerText);
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;
using static ETConfig.Tests.Driver;

namespace ETConfig.Tests
{
    public class ConfigSetTests
    {
        static object RunMain(params string[] args)
        {
            MethodInfo main = typeof(Form1).Assembly.GetType("ETConfig.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            return main.Invoke(null, new object[] { args });
        }

        static ConfigSet Read(string xml)
        {
            using (var r = new StreamReader(xml)) return (ConfigSet)new XmlSerializer(typeof(ConfigSet)).Deserialize(r);
        }

        // Main on a new cfg.xml and a folder makes the Demo configuration for that folder;
        // Copy... names a copy in FormNewConfig; closing writes the set, and the next start reads it
        // back and chooses the last used configuration again.
        [Fact]
        public void Main_CopyConfig_SavedOnClose_ReadAgainAtNextStart()
        {
            string dir = NewDir(), xml = Path.Combine(dir, "cfg.xml");
            string[] first = null, second = null;
            object second_selected = null;
            OnSta(() =>
            {
                using (When<FormNewConfig>(d => { d.ConfigName = "Copy A"; Call(d, "buttonOK_Click", d, EventArgs.Empty); }))
                using (When<Form1>(f =>
                {
                    Click(f, "buttonCopyCurrentConfig_Click");
                    first = Get<ComboBox>(f, "comboBoxCurrentConfig").Items.Cast<string>().ToArray();
                    f.Close();
                }))
                    RunMain(xml, dir);
            });
            Assert.Contains("Copy A", first);
            ConfigSet saved = Read(xml);
            Assert.Equal("Copy A", saved.lastSelectedConfig);
            ConfigState copy = saved.FindByName("Copy A");
            ConfigState demo = saved.FindByName("Demo");
            Assert.Equal(StringUtils.CleanDir(dir), demo.localPath);
            Assert.Equal(demo.localPath, copy.localPath);
            Assert.Equal(demo.servers[0].snapshotDB, copy.servers[0].snapshotDB);
            Assert.True(copy.DirMatches(StringUtils.CleanDir(dir), Environment.MachineName));

            OnSta(() =>
            {
                using (When<Form1>(f =>
                {
                    second = Get<ComboBox>(f, "comboBoxCurrentConfig").Items.Cast<string>().ToArray();
                    second_selected = Get<ComboBox>(f, "comboBoxCurrentConfig").SelectedItem;
                    f.Close();
                }))
                    RunMain(dir, xml);
            });
            Assert.Equal(first.OrderBy(x => x), second.OrderBy(x => x));
            Assert.Equal("Copy A", second_selected);
        }
    
        // Copy...: a name already in the set (any case) or a blank one keeps the dialog open;
        // Cancel then adds nothing.
        [Fact]
        public void CopyConfig_TakenOrBlankNameRefused_CancelAddsNothing()
        {
            string dir = NewDir();
            bool stayedOpen = false;
            int before = 0, after = 0;
            OnSta(() =>
            {
                Form1 f = Open(Path.Combine(dir, "cfg.xml"), dir);
                try
                {
                    before = Get<ConfigSet>(f, "configSet").GetItemNames().Length;
                    using (When<FormNewConfig>(d =>
                    {
                        d.ConfigName = "demo";
                        Call(d, "buttonOK_Click", d, EventArgs.Empty);
                        d.ConfigName = "  ";
                        Call(d, "buttonOK_Click", d, EventArgs.Empty);
                        stayedOpen = d.Visible && d.DialogResult == DialogResult.None;
                        d.DialogResult = DialogResult.Cancel;
                    }))
                        Click(f, "buttonCopyCurrentConfig_Click");
                    after = Get<ConfigSet>(f, "configSet").GetItemNames().Length;
                }
                finally { f.Close(); }
            });
            Assert.True(stayedOpen);
            Assert.Equal(before, after);
        }

        // An older set file (no fileVersion) whose console settings lack some Accept* values is
        // still brought to version 1 (its "true"/"false" become 1/0) and can then be read.
        [Fact]
        public void OldConfigFile_LackingAcceptValues_UpdatedAndRead()
        {
            string xml = Path.Combine(NewDir(), "cfg.xml");
            File.WriteAllText(xml, "<ConfigSet><ConfigState configName=\"Old\"><AdvancedConsole AcceptPrimary=\"true\" AcceptILS=\"false\" /></ConfigState></ConfigSet>");
            Assert.StartsWith("Updated", ConfigSet.UpdateConfigFile(xml));
            ConfigState cs = Read(xml).FindByName("Old");
            Assert.Equal(new[] { 1, 0 }, new[] { cs.advConsole.AcceptPrimary, cs.advConsole.AcceptILS });
        }
    }
}

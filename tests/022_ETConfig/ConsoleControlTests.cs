using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelroVan;
using Xunit;
using static ETConfig.Tests.Driver;

namespace ETConfig.Tests
{
    public class ConsoleControlTests
    {
        // A console added on the Console Control page, set to control all areas, and its copy
        // for the next console, are written with the multi-server settings into the PM server's
        // .exe.config (the console sections of 082 and its PM server entries).
        [Fact]
        public void ConsoleControlRows_WrittenToPmServerConfig()
        {
            string dir = NewDir();
            string exe = Path.Combine(dir, "DalvivanPM.exe");
            File.WriteAllText(exe, "");
            string sections = string.Concat(new[] { "pdControls", "generatorControls", "generatorModeControls" }.Select(n => "<section name=\"" + n + "\" type=\"SelroVan.ControlSection, SelroVan\" />"));
            File.WriteAllText(exe + ".config", "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><configSections>" + sections +
                "<section name=\"pmTimers\" type=\"SelroVan.TimerSection, SelroVan\" /></configSections>" +
                "<pdControls><consoles><add console=\"7\" areas=\"1\" zones=\"1\" regions=\"1\" /></consoles></pdControls><appSettings><add key=\"RoundTrip\" value=\"1\" /></appSettings></configuration>");
            int first = 0;
            OnSta(() =>
            {
                Form1 f = Open(Path.Combine(dir, "cfg.xml"), dir);
                try
                {
                    Get<TabControl>(f, "tabControl1").SelectedTab = Get<TabPage>(f, "tabPageConsoleControl");
                    Application.DoEvents();
                    DataGridView grid = Get<DataGridView>(f, "dataGridView2");
                    Assert.True(grid.Enabled);
                    int n = grid.Rows.Add();
                    grid.CurrentCell = grid.Rows[n].Cells["ColumnConCtrlConsoleNum"];
                    Call(f, "dataGridView2_UserAddedRow", grid, new DataGridViewRowEventArgs(grid.Rows[n]));
                    grid.Rows[n].Cells["ColumnConCtrlPD_A"].Value = ConsoleControl.AllString;
                    grid.Rows[n].Cells["ColumnConCtrlGC_Z"].Value = ConsoleControl.IgnoreString;
                    first = (int)grid.Rows[n].Cells["ColumnConCtrlConsoleNum"].Value;
                    Click(f, "buttonCopyConsole_Click");
                    ConfigState cs = Get<ConfigState>(f, "currentConfigState");
                    Call(f, "SaveFromPage", Get<TabControl>(f, "tabControl1").SelectedTab);
                    Call(new ConfigFileUpdate(f), "ProcessFile", StringUtils.CleanDir(dir) + "DalvivanPM.exe", cs, true);
                }
                finally { f.Close(); }
            });
            Configuration c = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = exe + ".config" }, ConfigurationUserLevel.None);
            // the list is rebuilt: the old console 7 is gone, the configuration's consoles are there
            ConsoleConfigElement[] pd = ((ControlSection)c.GetSection("pdControls")).Consoles.Cast<ConsoleConfigElement>().ToArray();
            Assert.DoesNotContain(pd, x => x.Console == 7);
            ConsoleConfigElement[] added = pd.Where(x => x.Console == first || x.Console == first + 1).ToArray();
            Assert.Equal(2, added.Length);
            Assert.All(added, x => Assert.Equal("-1", x.Areas));
            Assert.All(added, x => Assert.Equal("0", x.Zones));
            ConsoleConfigElement[] gc = ((ControlSection)c.GetSection("generatorControls")).Consoles.Cast<ConsoleConfigElement>().ToArray();
            Assert.All(gc.Where(x => x.Console >= first), x => Assert.Equal("1000", x.Zones));
            Assert.Null(c.AppSettings.Settings["RoundTrip"]);
            Assert.Equal(Environment.MachineName, c.AppSettings.Settings["PM Server1"].Value);
            Assert.Equal("1", c.AppSettings.Settings["Server Number"].Value);
        }
    }
}

using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static ETConfig.Tests.Driver;

namespace ETConfig.Tests
{
    public class ApplyTests
    {
        /// <summary>Runs a step with environment settings pointed at this machine's temp folders, restored afterwards.</summary>
        internal static void WithEnv(string dir, Action a)
        {
            string windir = Environment.GetEnvironmentVariable("windir"), mongo = Environment.GetEnvironmentVariable("MONGODB_STANDIN_DATA");
            Directory.CreateDirectory(Path.Combine(dir, "windows"));
            Environment.SetEnvironmentVariable("windir", Path.Combine(dir, "windows"));
            Environment.SetEnvironmentVariable("MONGODB_STANDIN_DATA", Path.Combine(dir, "mongo"));
            try { a(); }
            finally
            {
                Environment.SetEnvironmentVariable("windir", windir);
                Environment.SetEnvironmentVariable("MONGODB_STANDIN_DATA", mongo);
            }
        }

        // Verify finds no issue in the folder's configuration; Apply processes the folder (a
        // Logs folder and the online toolbar are made, playback settings go to the registry, the
        // event-logging collection is set); the
        // program's .exe.config in the folder is rewritten with the configuration's server and databases.
        [Fact]
        public void VerifyApply_FolderProcessed_ExeConfigRewritten()
        {
            string dir = NewDir();
            string exe = Path.Combine(dir, "ETEAView.exe");
            File.WriteAllText(exe, "");
            File.WriteAllText(exe + ".config",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings><add key=\"PM Server Count\" value=\"3\" /></appSettings>" +
                "<connectionStrings><add name=\"Snapshot1\" connectionString=\"server=old;database=Snap;Integrated Security=SSPI;\" /></connectionStrings></configuration>");
            string log = null;
            WithEnv(dir, () => OnSta(() =>
            {
                Form1 f = Open(Path.Combine(dir, "cfg.xml"), dir);
                try
                {
                    SqlPaths(f, dir);
                    Click(f, "buttonVerify_Click");
                    Assert.Contains("No issues found", Log(f));
                    Click(f, "buttonApply_Click");
                    log = Log(f);
                }
                finally { f.Close(); }
            }));
            Assert.Contains("Processing config: Demo", log);
            Assert.Contains("Applying Playback settings to registry on machine '" + Environment.MachineName + "'", log);
            Assert.True(File.Exists(Path.Combine(dir, "Example-RT", "OnlineViewer", "OnlineToolbar.xaml")));
            Assert.Contains("Using events colection(s) for Event Logging.", log);
            Assert.True(Directory.Exists(Path.Combine(dir, "Logs")));
            Configuration c = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = exe + ".config" }, ConfigurationUserLevel.None);
            Assert.Equal("1", c.AppSettings.Settings["PM Server Count"].Value);
            Assert.Equal(Environment.MachineName, c.AppSettings.Settings["PM Server1"].Value);
            Assert.Equal("server=" + Environment.MachineName + ";database=Snap;Integrated Security=SSPI;", c.ConnectionStrings.ConnectionStrings["Snapshot1"].ConnectionString);
        }
    }
}

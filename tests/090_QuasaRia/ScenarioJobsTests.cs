using System;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace QuasaRia.Tests
{
    /// <summary>
    /// The jobs of the scenario tool, each run through the host stand-in's "scenarios" verb on a
    /// project made in a temp folder. Dialog buttons are pressed by the verb's click script, which
    /// closes every form when a step cannot be done, so no test blocks.
    /// </summary>
    public class ScenarioJobsTests : IDisposable
    {
        private readonly string root, dir;

        public ScenarioJobsTests()
        {
            Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
            root = Path.Combine(Path.GetTempPath(), "quasaria-" + Guid.NewGuid().ToString("N"));
            dir = Path.Combine(root, "proj");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Demo.lordelin"),
                "<Project Library='Demo.lib'><Revision>Base</Revision><Revision>Rev1</Revision>" +
                "<System Name='Network'><Presentation>OLV1</Presentation><Config>Normal</Config>" +
                "<Mode Name='Load Flow'><StudyType>Load Flow</StudyType><StudyCase DBGID='12' DBIID='34'>LF</StudyCase>" +
                "<Report Ext='LF1S'>LFReport</Report></Mode></System>" +
                "<Ini>[LF]MaxIter=100</Ini><Ini>[LF]Precision=0.0001</Ini></Project>");
            // An old scenario file: the benchmark still under CompareFilePath.
            File.WriteAllText(Path.Combine(dir, "Demo.scenarios.xml"),
                "<?xml version='1.0' encoding='utf-8'?><scenarios>" +
                Scen("Base", "Base", "<CompareFilePath>bench.sdf</CompareFilePath>") +
                Scen("AF", "Base", "<Compare_benchmark>b.sdf</Compare_benchmark>") + "</scenarios>");
        }

        private static string Scen(string id, string revision, string extra)
        {
            return "<Scenario ID='" + id + "'><System>Network</System><Presentation>OLV1</Presentation><Mode>Load Flow</Mode>" +
                "<Config>Normal</Config><StudyCase>LF</StudyCase><Revision>" + revision + "</Revision><Output>LFReport</Output>" +
                "<ActionTool>Load Flow</ActionTool><Compare>True</Compare>" + extra + "</Scenario>";
        }

        public void Dispose()
        {
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        private int Run(params string[] args)
        {
            return MainApp.Verbs.scenarios(new[] { dir }.Concat(args).ToArray());
        }

        private string[] ScenarioIds()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(dir, "Demo.scenarios.xml"));
            return doc.SelectNodes("/scenarios/Scenario/@ID").Cast<XmlNode>().Select(n => n.Value).ToArray();
        }

        private string RunLog()
        {
            string f = Path.Combine(dir, "Demo.run.log");
            return File.Exists(f) ? File.ReadAllText(f) : string.Empty;
        }

        private void WriteMacros()
        {
            File.WriteAllText(Path.Combine(dir, "Demo.macros.xml"),
                "<Macros><Macro ID='Macro1'>" +
                "<List><Ordinal>1</Ordinal><Item>Base</Item><Active>true</Active><Pause>false</Pause></List>" +
                "<List><Ordinal>2</Ordinal><Item>AF</Item><Active>true</Active><Pause>false</Pause></List>" +
                "<List><Ordinal>3</Ordinal><Item>Off</Item><Active>false</Active><Pause>false</Pause></List>" +
                "</Macro></Macros>");
        }

        [Fact]
        public void EditScenarios_NewCopyRename_WritesScenarioFile_AndUpgradesOldOne()
        {
            Assert.Equal(0, Run("scenario", "btnNew", "edRemarks=fresh", "btnCopy", "btnOK", "btnRename", "txtName=Renamed", "btnOK", "btnOK"));
            string[] ids = ScenarioIds();
            Assert.Contains("Scenario1", ids);
            Assert.Contains("Renamed", ids);
            Assert.DoesNotContain("Scenario2", ids);
            string text = File.ReadAllText(Path.Combine(dir, "Demo.scenarios.xml"));
            Assert.Contains("<Compare_benchmark>bench.sdf</Compare_benchmark>", text);
            Assert.DoesNotContain("CompareFilePath", text);
        }

        [Fact]
        public void DeleteScenario_AfterConfirmation_RemovesIt_AndItsMacroReferences()
        {
            WriteMacros();
            Assert.Equal(0, Run("scenario", "cmbAllList=Base", "btnDel", "Yes", "btnOK"));
            Assert.Equal(new[] { "AF" }, ScenarioIds());
            Assert.DoesNotContain("<Item>Base</Item>", File.ReadAllText(Path.Combine(dir, "Demo.macros.xml")));
        }

        [Fact]
        public void RunButton_HandsTheScreenToTheHost_UnderTheTemporaryName()
        {
            Assert.Equal(0, Run("scenario", "cmbAllList=AF", "btnRun", "btnCancel"));
            Assert.Contains("run AF of Demo from ~FENBEREX#temp.scenarios.xml", RunLog());
            Assert.True(File.Exists(Path.Combine(dir, "~FENBEREX#temp.scenarios.xml")));
        }

        [Fact]
        public void Compare_ConfiguresBenchmark_AndRunsTheComparison()
        {
            // Compare needs the output report (beside the project) and the benchmark.
            File.WriteAllText(Path.Combine(dir, "LFReport.LF1S"), "report");
            File.WriteAllText(Path.Combine(dir, "b.sdf"), "benchmark");
            Assert.Equal(0, Run("scenario", "cmbAllList=AF", "buttonEdit", "buttonOK", "btnCompare", "btnCancel"));
            Assert.Contains("compare AF from ~FENBEREX#temp.scenarios.xml", RunLog());
        }

        [Fact]
        public void Macro_ActiveToggleIsSaved_AndRunStepsThroughActiveScenarios()
        {
            WriteMacros();
            Assert.Equal(0, Run("macro", "dataGridScenarios@1,1", "btnRun", "Completed", "btnOK"));
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(dir, "Demo.macros.xml"));
            Assert.Equal("false", doc.SelectSingleNode("//Macro[@ID='Macro1']/List[Item='AF']/Active").InnerText);
            string log = RunLog();
            Assert.Contains("run Base of Demo", log);
            Assert.DoesNotContain("run AF", log);
            Assert.DoesNotContain("run Off", log);
            Assert.True(File.Exists(Path.Combine(dir, "Macro1.log")));
        }

        [Fact]
        public void Macro_DeleteOnASortedGrid_RemovesTheRowShown()
        {
            WriteMacros();
            System.Windows.Forms.Timer sorter = new System.Windows.Forms.Timer { Interval = 50 };
            sorter.Tick += delegate
            {
                System.Windows.Forms.Form macro = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f is frmMacro && f.Visible);
                if (macro == null)
                    return;
                sorter.Stop();
                System.Windows.Forms.DataGrid grid = (System.Windows.Forms.DataGrid)macro.Controls.Find("dataGridScenarios", true)[0];
                ((System.Data.DataView)grid.DataSource).Sort = "[Item] DESC";
                grid.Select(0);
            };
            sorter.Start();
            Assert.Equal(0, Run("macro", "dataGridScenarios@0,0", "btnDelete", "Yes", "btnOK"));
            string macros = File.ReadAllText(Path.Combine(dir, "Demo.macros.xml"));
            Assert.DoesNotContain("<Item>Off</Item>", macros);
            Assert.Contains("<Item>Base</Item>", macros);
        }

        [Fact]
        public void Wizard_NewWizardIsCommitted_AndRunOpensTheProjectsOfItsMacros()
        {
            WriteMacros();
            File.WriteAllText(Path.Combine(dir, "Etap.wizard.xml"),
                "<Wizards><Wizard ID='Nightly'><List><Ordinal>1</Ordinal><Path>" + dir + "</Path><Project>Demo</Project>" +
                "<Item>Macro1</Item><Active>true</Active><Pause>false</Pause></List>" +
                "<List><Ordinal>2</Ordinal><Path>" + dir + "</Path><Project>Demo</Project>" +
                "<Item>Empty</Item><Active>true</Active><Pause>false</Pause></List></Wizard></Wizards>");
            Assert.Equal(0, Run("wizard", "btnNew", "cmbAllList=Nightly", "btnRun", "Completed", "btnOK"));
            string wizards = File.ReadAllText(Path.Combine(dir, "Etap.wizard.xml"));
            Assert.Contains("Wizard1", wizards);
            Assert.False(File.Exists(Path.Combine(dir, "Etap.wizard.temp.xml")));
            string log = RunLog();
            Assert.Contains("run Base of Demo", log);
            Assert.Contains("run AF of Demo", log);
            Assert.Contains("skipping empty wizard entry", File.ReadAllText(Path.Combine(dir, "Nightly.log")));
        }

        [Fact]
        public void CommandRun_ReturnsOneLinePerScenario()
        {
            WriteMacros();
            string cmd = Path.Combine(dir, "cmd.xml");
            File.WriteAllText(cmd, "<Run><Scenario>AF</Scenario><Scenario>Missing</Scenario></Run>");
            FenbeRex.ScenarioHost host = NewHost();
            string result = host.RunCommandWithResult(cmd, false, string.Empty);
            Assert.Equal("AF=0\r\nMissing=failed\r\n", result);
            Assert.False(host.RunCommand(cmd));
        }

        [Fact]
        public void CommandRun_Wizard_RunsItsMacrosWithoutDialog()
        {
            WriteMacros();
            File.WriteAllText(Path.Combine(dir, "Etap.wizard.xml"),
                "<Wizards><Wizard ID='Nightly'><List><Ordinal>1</Ordinal><Path>" + dir + "</Path><Project>Demo</Project>" +
                "<Item>Macro1</Item><Active>true</Active><Pause>false</Pause></List></Wizard></Wizards>");
            string cmd = Path.Combine(dir, "cmd.xml");
            File.WriteAllText(cmd, "<Run><Wizard>Nightly</Wizard></Run>");
            Assert.Equal("Nightly=2 scenario(s)\r\n", NewHost().RunCommandWithResult(cmd, false, string.Empty));
            Assert.Contains("run AF of Demo", RunLog());
        }

        private FenbeRex.ScenarioHost NewHost()
        {
            MainApp.ScenarioHostServices services = new MainApp.ScenarioHostServices(Path.Combine(dir, "Demo.lordelin"));
            FenbeRex.ScenarioHost host = new FenbeRex.ScenarioHost(services);
            services.Host = host;
            return host;
        }

        [Fact]
        public void ConvertVerifyAndExport_WriteTheirLogs_AndRenameTheRevision()
        {
            string file = Path.Combine(dir, "Demo.scenarios.xml");
            File.WriteAllText(file, File.ReadAllText(file).Replace("<Mode>Load Flow</Mode><Config>Normal</Config><StudyCase>LF</StudyCase><Revision>Base</Revision><Output>LFReport</Output><ActionTool>Load Flow</ActionTool><Compare>True</Compare><Compare_benchmark>",
                "<Mode>STUDY_SHORTCIRCUIT ANSI ARC-FLASH</Mode><Config>Normal</Config><StudyCase>SC1</StudyCase><Revision>Base</Revision><Output>LFReport</Output><ActionTool>Load Flow</ActionTool><Compare>True</Compare><Compare_benchmark>"));
            Assert.Equal(0, Run("convert"));
            Assert.Contains("<StudyCase>A_SC1</StudyCase>", File.ReadAllText(file));
            Assert.Contains("new AF study name in scenario 'A_SC1'", File.ReadAllText(Path.Combine(dir, "Demo-ScenariosConvert.log")));
            Assert.Equal(0, Run("verify"));
            Assert.True(File.Exists(Path.Combine(dir, "Demo-ScenariosVerify.log")));
            Assert.Equal(0, Run("export", "Base", "Rev9"));
            string text = File.ReadAllText(Path.Combine(dir, "Demo.scenarios.xml"));
            Assert.Contains("<Revision>Rev9</Revision>", text);
            Assert.DoesNotContain("<Revision>Base</Revision>", text);
        }

        private class ConvertRecorder : MainApp.ScenarioHostServices, FenbeRex.IEtapHostServices
        {
            public string Target;
            public ConvertRecorder(string projectFile) : base(projectFile) { }
            bool FenbeRex.IEtapHostServices.ConvertAccessToSQLCEFormat(string srcFileName, string destFileName, bool bForProcessWait) { Target = destFileName; return false; }
        }

        [Fact]
        public void ConvertMdbToSdf_UpperCaseExtension_WritesTheSdfBesideIt()
        {
            ConvertRecorder services = new ConvertRecorder(Path.Combine(dir, "Demo.lordelin"));
            new FenbeRex.ScenarioHost(services).ConvertMdbToSdf(Path.Combine(dir, "Bench.MDB"));
            Assert.Equal(Path.Combine(dir, "Bench.sdf"), services.Target);
        }

        [Fact]
        public void IniEditor_InsertsHostEntries_IntoTheScenario()
        {
            Assert.Equal(0, Run("scenario", "cmbAllList=AF", "buttonEditIniSettings", "btnAdd", "lstEntries=[LF]MaxIter=100",
                "btnInsert", "btnClose", "btnOK", "btnOK"));
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(dir, "Demo.scenarios.xml"));
            Assert.Contains("[LF]MaxIter=", doc.SelectSingleNode("//Scenario[@ID='AF']/IniSettings").InnerText);
        }

        [Fact]
        public void IniEditor_AddingToExistingSettings_KeepsEachSettingOnce()
        {
            Assert.Equal(0, Run("scenario", "cmbAllList=AF", "buttonEditIniSettings", "textBox1=[LF]MaxIter=50", "btnAdd",
                "lstEntries=[LF]Precision=0.0001", "btnInsert", "btnClose", "btnOK", "btnOK"));
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(dir, "Demo.scenarios.xml"));
            string ini = doc.SelectSingleNode("//Scenario[@ID='AF']/IniSettings").InnerText;
            Assert.Equal(1, ini.Split(new[] { "MaxIter" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("[LF]Precision=", ini);
        }

        [Fact]
        public void ArcFlashRename_LongStudyCaseName_GetsAShortUniqueName()
        {
            Assert.Equal("A_St0", new FenbeRex.StudyFileManager(null).GenerateUniqueName(new System.Collections.Generic.List<string>(), "A_", "StudyCaseNameOf21Char"));
        }

        [Fact]
        public void StringComparer_OrdersNumbersByValue()
        {
            string[] names = { "Scenario10", "Scenario2", "Scenario1" };
            Array.Sort(names, new FenbeRex.EtapStringComparer(null));
            Assert.Equal(new[] { "Scenario1", "Scenario2", "Scenario10" }, names);
        }
    }
}

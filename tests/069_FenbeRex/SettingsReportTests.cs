using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using FenbeRex;
using LorraTix;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace AlneBex.Tests
{
    // The settings report (tcc --settings) and the relay test sets (tcc --relaytest) of the TCC
    // graph, started through the host as the main application does.
    public class SettingsReportTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexSR_" + Guid.NewGuid().ToString("N"));

        public SettingsReportTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        private string WritePlot()
        {
            string plot = Path.Combine(m_Dir, "plot.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"60\" Presentation=\"SR\"><Elements>" +
                "<CFuse ID=\"F1\" Manufacturer=\"Generic\" Model=\"K-100\" Standard=\"ANSI\" Speed=\"Standard\" LibMaxkV=\"0.6\" /></Elements>" +
                "<Data ID=\"F1\" DBID=\"5,1\" Bus=\"Bus2\" /><Library Manufacturer=\"Generic\" Model=\"K-100\" />" +
                "<Value Tag=\"ProjectTitle\" Value=\"Feeder 7\" /><Value Tag=\"Engineer\" Value=\"A. Smith\" /></Plot>");
            return plot;
        }

        private string RunTcc(string args)
        {
            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainApp.exe");
            ProcessStartInfo psi = new ProcessStartInfo("xvfb-run", "-a mono \"" + host + "\" tcc " + args)
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = m_Dir };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                var read = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(180000)) { p.Kill(); Assert.True(false, "host did not end"); }
                // no exit code check: the plot's fuse is not placed yet (exit 1), and Mono's OleDb
                // finalizer ends the process after the Jet connection the relay tests make
                return read.Result;
            }
        }

        [Fact]
        public void SettingsVerb_FillsTheNamedCellsOfTheProjectTabFromTheHostsProjectValues()
        {
            string plot = WritePlot();
            // the template beside the settings file: "Title" and "Engineer" name cells of the "Project Info" sheet
            HSSFWorkbook template = new HSSFWorkbook();
            ISheet info = template.CreateSheet("Project Info");
            info.CreateRow(0).CreateCell(0).SetCellValue("Project");
            info.CreateRow(1).CreateCell(0).SetCellValue("Engineer");
            template.CreateSheet("Unused");
            foreach (string[] n in new[] { new[] { "Title", "$B$1" }, new[] { "Engineer", "$B$2" } })
            {
                IName name = template.CreateName();
                name.NameName = n[0];
                name.RefersToFormula = "'Project Info'!" + n[1];
            }
            using (FileStream f = File.Create(Path.Combine(m_Dir, "settings.xls"))) template.Write(f);
            File.WriteAllText(Path.Combine(m_Dir, "settings.xml"),
                "<Settings><SettingsTable><SettingsTabSubtype TabName=\"Project Info\" ClassName=\"CTCCGraph\" ContainsTable=\"false\"><DeviceSettingsTable>" +
                "<Prop Format=\"{ProjectTitle}\" ColName=\"Title\" DataType=\"System.String\" Width=\"64\" />" +
                "<Prop Format=\"{Engineer}\" ColName=\"Engineer\" DataType=\"System.String\" Width=\"64\" />" +
                "</DeviceSettingsTable></SettingsTabSubtype></SettingsTable></Settings>");

            string report = Path.Combine(m_Dir, "report.xls");
            string output = RunTcc("\"" + plot + "\" --settings \"" + report + "\" \"" + Path.Combine(m_Dir, "settings.xml") + "\"");
            Assert.Contains("settings report " + report + ": ", output);
            using (FileStream f = File.OpenRead(report))
            {
                HSSFWorkbook written = new HSSFWorkbook(f);
                // only the tabs that got rows are copied from the template
                Assert.Equal(1, written.NumberOfSheets);
                ISheet sheet = written.GetSheet("Project Info");
                Assert.Equal("Feeder 7", sheet.GetRow(0).GetCell(1).StringCellValue);
                Assert.Equal("A. Smith", sheet.GetRow(1).GetCell(1).StringCellValue);
                Assert.Equal("Engineer", sheet.GetRow(1).GetCell(0).StringCellValue);
            }
        }

        [Fact]
        public void RelaytestVerb_OpensTheFormOnTheProjectFoldersMasterDatabase()
        {
            string plot = WritePlot();
            string output = RunTcc("\"" + plot + "\" --relaytest");
            // no default database beside the host, so the master database of the project folder stays missing
            Assert.Contains("relay test form: Relay Tests, master database " + Path.Combine(m_Dir, "MasterDB.mdb") + " (missing)", output);
            Assert.Contains("relay test devices: 0", output);
        }

        [Fact]
        public void RelayTestDeletedFromTheFullList_KeepsTheOtherTestOfARelayNotShown()
        {
            // the relay draws tests 5 and 6 from an earlier session; this one deletes test 5 from
            // the full list without showing the relay, so only the full list holds test 6
            BindingFlags inner = BindingFlags.NonPublic | BindingFlags.Instance;
            string plot = Path.Combine(m_Dir, "relay.xml");
            File.WriteAllText(plot, "<Plot Frequency=\"60\"><Elements><CUniversalRelay ID=\"R1\" Manufacturer=\"Generic\" Model=\"OC-1\"/></Elements>" +
                "<Data ID=\"Bus1\" DBID=\"1,1\" BasekV=\"13.8\"/><Data ID=\"R1\" DBID=\"2,1\" Bus=\"Bus1\"/><Library Manufacturer=\"Generic\" Model=\"OC-1\"/></Plot>");
            MainApp.PlotHost host = new MainApp.PlotHost(plot);
            CTCCGraph graph = new CTCCGraph(host, host);
            host.Graph = graph;
            graph.AddXMLElements(host.ElementsXml(), true);
            RelayElement relay = (RelayElement)graph.GetGraphElements()[0];
            TestInfo five = new TestInfo(), six = new TestInfo();
            typeof(TestInfo).GetField("Index", inner).SetValue(five, 5);
            typeof(TestInfo).GetField("Index", inner).SetValue(six, 6);
            typeof(RelayElement).GetMethod("SetTestResultCurves", inner).Invoke(relay, new object[] { null, new ArrayList { five, six } });
            using (CRelayTestForm form = new CRelayTestForm())
            {
                typeof(CRelayTestForm).GetField("m_AllTestResults", inner).SetValue(form, new Hashtable { { 6, six } });
                typeof(CRelayTestForm).GetField("m_TestIDStates", inner).SetValue(form, new Hashtable[1]);
                typeof(CRelayTestForm).GetField("m_ChangedTestIDStates", inner).SetValue(form, new Hashtable[1]);
                typeof(CRelayTestForm).GetMethod("RemoveDeletedTests", inner).Invoke(form, new object[] { relay, 0, new ArrayList { 5 } });
            }
            Assert.Equal(new object[] { 6 }, ((ArrayList)typeof(RelayElement).GetMethod("GetTestResultIDs", inner).Invoke(relay, null)).ToArray());
        }

        [Fact]
        public void SubFunctionMaps_OverloadLevelsTestAsTheirFaultLoopAndPositiveSequenceAsPhase()
        {
            Assert.Equal(RelayTestDatabase.SubFunctionMap.Phase, RelayTestDatabase.ToSubFunctionMap(URSubFunctionEnum.Jam));
            Assert.Equal(RelayTestDatabase.SubFunctionMap.Phase, RelayTestDatabase.ToSubFunctionMap(URSubFunctionEnum.OverloadAcceleration));
            Assert.Equal(RelayTestDatabase.SubFunctionMap.Ground, RelayTestDatabase.ToSubFunctionMap(URSubFunctionEnum.OverloadGround));
            Assert.Equal(RelayTestDatabase.SubFunctionMap.Unknown, RelayTestDatabase.ToSubFunctionMap(URSubFunctionEnum.None));
            Assert.Equal(URSubFunctionEnum.Phase, RelayTestDatabase.ToSubFunctionEnum(RelayTestDatabase.SubFunctionMap.PositiveSequence));
            Assert.Equal(URSubFunctionEnum.Unknown, RelayTestDatabase.ToSubFunctionEnum(RelayTestDatabase.SubFunctionMap.Unknown));
        }
    }
}

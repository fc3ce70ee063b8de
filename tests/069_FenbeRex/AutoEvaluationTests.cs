using System;
using System.Diagnostics;
using System.IO;
using BrivoLor;
using LorraTix;
using MainApp;
using Xunit;

namespace AlneBex.Tests
{
    // Auto-Evaluation: autoeval builds the graph from the plot, opens the rulebook through the rule
    // manager, evaluates the path (zones classified, rules checked, findings written to the report
    // database) and opens the report viewer on the written report.
    [Collection("RuleManager")]
    public class AutoEvaluationTests : IDisposable
    {
        // A manager that stores a rule the way the rule dialogs hand it back.
        class SeedManager : RuleManager
        {
            public SeedManager(ILordelinRuleMangerAlert alert) : base(alert, false) { }
            public int Put(TableNames id, LordelinRule rule) { return UpdateRule(id, rule); }
        }

        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexAE_" + Guid.NewGuid().ToString("N"));

        public AutoEvaluationTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        private string Run(params string[] args)
        {
            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainApp.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + host + "\" " + string.Join(" ", args))
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = m_Dir };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                var read = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(180000)) { p.Kill(); Assert.True(false, "host did not end"); }
                Assert.True(0 == p.ExitCode, read.Result);
                return read.Result;
            }
        }

        [Fact]
        public void AutoevalVerb_WritesTheFindingsOfThePathAndTheViewerListsThem()
        {
            string plot = Path.Combine(m_Dir, "ev.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"60\" Presentation=\"Eval\" Rulebook=\"Example\"><Elements>" +
                "<CBus ID=\"Bus1\" BasekV=\"0.48\" NominalkV=\"0.48\"/><CACFuse ID=\"F1\" Manufacturer=\"Generic\" Model=\"K-100\" Standard=\"0\" Speed=\"Standard\" LibMaxkV=\"0.6\" SizeID=\"100\"/><CCable ID=\"C1\"/></Elements>" +
                "<Data ID=\"Bus1\" DBID=\"1,1\" BasekV=\"0.48\" NominalkV=\"0.48\" FaultA=\"30000\" GroundA=\"25000\" ThreeI0A=\"25000\"/>" +
                "<Data ID=\"F1\" DBID=\"5,1\" Bus=\"Bus1\" FLA=\"100\"/><Data ID=\"C1\" DBID=\"6,1\" Bus=\"Bus1\" ConductorsPerPhase=\"1\" AmpacityAllowable=\"150\" FLA=\"100\"/>" +
                "<Library Manufacturer=\"Generic\" Model=\"K-100\"><Size ID=\"100\" Min=\"200,300 500,5 1000,0.6 4000,0.02\" Max=\"200,600 500,10 1000,1.2 8000,0.012\"/></Library><Path><Zone Element=\"F1\" Type=\"Source\" ElementType=\"SourceFuse\"/>" +
                "<Zone Element=\"Bus1\" Type=\"Bus\" ElementType=\"Bus\"/><Zone Element=\"C1\" Type=\"Branch\" ElementType=\"Cable\"/></Path></Plot>");

            // the rulebook is made by the rule manager's verb and given the AutoStar rule the plot names
            string book = Path.Combine(m_Dir, "rules.rul");
            Assert.Contains("create", Run("rulemanager", "\"" + book + "\"", "create"));
            RuleBookHost ruleHost = new RuleBookHost();
            ruleHost.Register();
            AutoStarRuleHelper.RegisterRuleHelper(new StaticCallbackSet(new PlotHost(plot)));
            SeedManager seed = new SeedManager(ruleHost) { UserName = "alice" };
            try
            {
                Assert.Equal(0, seed.Open(book.Replace('/', '\\')));
                LordelinRule rule = new LordelinRule(TableNames.AutoStar, "Example", "ref", "descr", "alice");
                rule.ViewerColumns = RuleManager.GetHelper(TableNames.AutoStar).ExtraColumnsFormat();
                Assert.Equal(0, seed.Put(TableNames.AutoStar, rule));
                Assert.Equal(0, seed.Save());
            }
            finally
            {
                seed.Close();
                RuleManager.Terminate();
            }

            string output = Run("autoeval", "\"" + plot + "\"", "\"" + book + "\"");
            Assert.Contains("path zones: 3", output);
            Assert.Contains("evaluation succeeded", output);
            Assert.True(File.Exists(Path.Combine(m_Dir, "ev.autostar")), output);
            // the source fuse, the bus and the cable (its damage curve has no protective device to pair with) each get a finding in the general table
            Assert.Contains("report grid grid_General: 3 rows", output);
            Assert.Contains("report grid grid_Coordination: 0 rows", output);
        }
    }
}

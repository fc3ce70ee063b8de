using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace AlneBex.Tests
{
    // Auto-Evaluation: autoeval builds the graph from the plot, opens the rulebook through the rule
    // manager, builds the path from the plot's connections, evaluates it (zones classified, rules
    // checked, findings written to the report database) and opens the report viewer on the report.
    [Collection("RuleManager")]
    public class AutoEvaluationTests : IDisposable
    {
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
        public void AutoevalVerb_ConnectedPathPutsEachFuseInTheZoneItProtectsAndReportsItsRuleFindings()
        {
            // Bus1 -F1- T1 - Bus2 -F2- Bus3 -F3-: F1 is wired to the transformer it protects, F2 and F3 in series;
            // the transformer rule allows F1 100..125 % of the 41.84 A primary FLA (52.3 A)
            string plot = Path.Combine(m_Dir, "ev.xml");
            File.WriteAllText(plot,
                "<Plot PlotkV=\"0.48\" Frequency=\"60\" Presentation=\"Eval\" Rulebook=\"Example\"><Elements>" +
                "<CBus ID=\"Bus1\" BasekV=\"13.8\" NominalkV=\"13.8\" RatingType=\"2\" ContinuousAmp=\"1200\"/><CACFuse ID=\"F1\" Manufacturer=\"G\" Model=\"E\" Standard=\"0\" Speed=\"Standard\" LibMaxkV=\"15\" SizeID=\"100E\"/>" +
                "<CTransformer2w ID=\"T1\" CurveShift=\"1\" FaultFrequency=\"2\"/><CBus ID=\"Bus2\" BasekV=\"0.48\" NominalkV=\"0.48\" RatingType=\"3\" ContinuousAmp=\"1600\"/>" +
                "<CACFuse ID=\"F2\" Manufacturer=\"G\" Model=\"K\" Standard=\"0\" Speed=\"Standard\" LibMaxkV=\"0.6\" SizeID=\"200\"/><CBus ID=\"Bus3\" BasekV=\"0.48\" NominalkV=\"0.48\" RatingType=\"1\" ContinuousAmp=\"400\"/>" +
                "<CACFuse ID=\"F3\" Manufacturer=\"G\" Model=\"K\" Standard=\"0\" Speed=\"Standard\" LibMaxkV=\"0.6\" SizeID=\"100\"/></Elements>" +
                "<Data ID=\"Bus1\" DBID=\"1,1\" BasekV=\"13.8\" FaultA=\"20000\" GroundA=\"18000\" ThreeI0A=\"18000\"/><Data ID=\"F1\" DBID=\"5,1\" Bus=\"Bus1\" Connect=\"T1\" FLA=\"100\"/>" +
                "<Data ID=\"T1\" DBID=\"3,1\" Bus2=\"Bus2\" Standard=\"ANSI\" PrimkVA=\"1000\" ZBasekVA=\"1000\" PrimkV=\"13.8\" SeckV=\"0.48\" AnsiPosZ=\"5.75\" XoverR=\"5.7\" PlotDamage=\"true\" ProtectionSide=\"Primary\" FaultSide=\"Secondary\" " +
                "PrimaryFLA=\"41.84\" SecondaryFLA=\"1202.8\" FullLoadAmps=\"1202.8\" ZBaseFLA=\"1202.8\" InrushMultiplier=\"8\" InrushDuration=\"6\" FLA=\"41.84\" FaultA=\"1043\" GroundA=\"900\" ThreeI0A=\"900\"/>" +
                "<Data ID=\"Bus2\" DBID=\"1,2\" BasekV=\"0.48\" FaultA=\"30000\" GroundA=\"25000\" ThreeI0A=\"25000\"/><Data ID=\"F2\" DBID=\"5,2\" Bus=\"Bus2\" Bus2=\"Bus3\" FLA=\"200\"/>" +
                "<Data ID=\"Bus3\" DBID=\"1,3\" BasekV=\"0.48\" FaultA=\"25000\" GroundA=\"20000\" ThreeI0A=\"20000\"/><Data ID=\"F3\" DBID=\"5,3\" Bus=\"Bus3\" FLA=\"100\" FaultA=\"25000\" GroundA=\"20000\" ThreeI0A=\"20000\"/>" +
                "<Library Manufacturer=\"G\" Model=\"E\"><Size ID=\"100E\" ContinuousAmp=\"100\" Min=\"200,300 500,20 1000,2 4000,0.05 20000,0.01\" Max=\"200,600 500,40 1000,4 4000,0.1 20000,0.02\"/>" +
                "<Size ID=\"50E\" ContinuousAmp=\"50\" Min=\"100,300 250,20 500,2 2000,0.05 10000,0.01\" Max=\"100,600 250,40 500,4 2000,0.1 10000,0.02\"/></Library>" +
                "<Library Manufacturer=\"G\" Model=\"K\"><Size ID=\"200\" ContinuousAmp=\"200\" Min=\"400,300 1000,1.3 2000,0.3 8000,0.02\" Max=\"400,600 1000,2.6 2000,0.6 16000,0.012\"/><Size ID=\"100\" ContinuousAmp=\"100\" Min=\"200,300 500,5 1000,0.6 4000,0.02\" Max=\"200,600 500,10 1000,1.2 8000,0.012\"/></Library>" +
                "<Path><Zone Element=\"Bus1\" Type=\"Source\" ElementType=\"Bus\"/><Zone Element=\"T1\" Type=\"Branch\" ElementType=\"Transformer\"/>" +
                "<Zone Element=\"Bus2\" Type=\"Bus\" ElementType=\"Bus\"/><Zone Element=\"Bus3\" Type=\"Bus\" ElementType=\"Bus\"/></Path></Plot>");

            // the rule book shipped with the examples, holding the AutoStar rule the plot names
            string book = Path.Combine(m_Dir, "rules.rul");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "example.rul"), book);
            Assert.Contains("AutoStar: Example", Run("rulemanager", "\"" + book + "\"", "info"));

            string output = Run("autoeval", "\"" + plot + "\"", "\"" + book + "\"");
            Assert.Contains("path zones: 4", output);
            Assert.Contains("evaluation succeeded", output);
            // the fuse wired to the transformer is its primary device, its size's rating checked against the transformer rule: 100 A is above the limit
            Assert.Contains("  0|T1|F1|Fuse|LordelinGr_Primary|LordelinGr_PickupLimit|LordelinGr_0_1_A_above_max_limit_of_2_3_x_4", output);
            // the upstream fuse of the series pair is the main of the bus between them
            Assert.Contains("  3|Bus3|F2|Fuse|LordelinGr_Main|", output);
            Assert.Contains("|T1|Branch|T1|Transformer|CalcCurveShift", output);
            // the series fuses' curves, combined at the bus's plot kV, are too close: an alert in the coordination table
            Assert.Matches(@"  0\|Bus3\|3Ph\|1\|F2\|F3\|[\d.]+\|8000\|LordelinGr_Miscoordination_0_the_time_gap_is_smaller_than_1_sec_margin", output);

            // a 50 A size is within the limit: the pickup check passes, no finding
            File.WriteAllText(plot, File.ReadAllText(plot).Replace("SizeID=\"100E\"", "SizeID=\"50E\""));
            output = Run("autoeval", "\"" + plot + "\"", "\"" + book + "\"");
            Assert.Matches(@"  3\|T1\|F1\|Fuse\|LordelinGr_Primary\|LordelinGr_PickupLimit\|\r?\n", output);
            Assert.DoesNotContain("above_max_limit", output);
        }
    }
}

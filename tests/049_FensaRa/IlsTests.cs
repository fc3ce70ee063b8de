using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ILSUtils.Tests
{
    /// <summary>
    /// The load-shedding jobs as the engine stand-in (MainApp ils) runs them, in a process of its
    /// own like the engine's: build logic, one calculation cycle, debug logs, prebuilt logic.
    /// </summary>
    public class IlsTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "i19ils_" + Guid.NewGuid().ToString("N"));
        private static readonly string s_Bin = AppDomain.CurrentDomain.BaseDirectory;

        public IlsTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { try { Directory.Delete(m_Dir, true); } catch (Exception) { } }

        private const string Logic = @"percent 10
log {LOG}
fast Utility_trip 2952790017 1
overload Ovl_trip 2952790017 2 0 1000 0 0 0
cb CB1 2181627905 1 MM1 2183266305 11
cb CB2 2181627905 2 MM2 2183266305 12
source Gen1 2182283265 1 MMG1 2183266305 21 30000
source Util 2181000000 2 MMU 2183266305 22 0
floattag Tag000001 Bus1 2183266305 31 kV
digitalcontrol alarm Alarm1 2183266305 41 cmd
[declarations]
void OnOvl_tripTripped() { WriteToMessageLog(4, ""delayed operation ran""); }
[code]
LogInputs();
Utility_trip.SpinReserve = TotalAdjustedSpinReserve(Utility_trip);
Utility_trip.ContingencySpinReserve = ContingencySpinReserve(Utility_trip);
Utility_trip.LoadToShedMW = TotalLoadMW(Utility_trip) - TotalAvailableMW(Utility_trip) + Utility_trip.SpinReserve;
Ovl_trip.OverloadCondition = Tag000001 < 12.0f;
alarm = Tag000001 < 12.0f;
Load(2).SheddableLoadMW = 3;
DebugLog(Tag000001);
LogCalculations();
LogOutputs();
";

        private const string Cycle = @"tag MM1 2183266305 11 MW float 20
tag CB1 2181627905 1 status int 1
tag CB1 2181627905 1 _CompIsHot int 1
tag MM2 2183266305 12 MW float 15
tag CB2 2181627905 2 status int 1
tag CB2 2181627905 2 _CompIsHot int 1
tag MMG1 2183266305 21 MW float 25
tag MMU 2183266305 22 MW float 5
tag Bus1 2183266305 31 kV float {KV}
tag Utility_trip 2952790017 1 status int 0
tag Ovl_trip 2952790017 2 status int 0
trigger 1 1
trigger 2 1
cb 1 1
cb 2 1
source 1 1
source 2 1
sens 1 2183266305 21 30 100
sens 1 2183266305 22 10 100
sens 2 2183266305 21 30 50
sens 2 2183266305 22 10 50
";

        private string Run(string logicFile, string cycleText, out int exitCode)
        {
            string cycle = Path.Combine(m_Dir, "cycle.txt");
            File.WriteAllText(cycle, cycleText);
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(s_Bin, "MainApp.exe") + "\" ils \"" + logicFile + "\" \"" + cycle + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                Assert.True(p.WaitForExit(120000), "ils did not finish");
                exitCode = p.ExitCode;
                return output;
            }
        }

        private string RunLogic(string logicText, string kv, out int exitCode)
        {
            string logic = Path.Combine(m_Dir, "logic.txt");
            File.WriteAllText(logic, logicText.Replace("{LOG}", Path.Combine(m_Dir, "ils{0}.log")));
            return Run(logic, Cycle.Replace("{KV}", kv), out exitCode);
        }

        [Fact]
        public void CycleGivesLoadToShedAndReservesPerTrigger()
        {
            int rc;
            string output = RunLogic(Logic, "11.5", out rc);
            Assert.Equal(0, rc);
            Assert.Contains("ILS Logic compiled...", output);
            Assert.Contains("trigger 1: LoadToShedMW=5 SpinReserve=10 ContingencySpinReserve=4", output);
            Assert.Contains("cb 2: status=1 subsystem=1 TagLoadMW=15 SheddableLoadMW=3", output);
            Assert.Contains("ILS Overload trigger fired: Ovl_trip", output);
            Assert.Contains("report status|fire = 1", output);
            Assert.Contains("delayed operation ran", output);
            Assert.Contains("control Alarm1|cmd = True", output);
        }

        [Fact]
        public void OverloadDoesNotFireWhileTheConditionIsFalse()
        {
            int rc;
            string output = RunLogic(Logic, "13.2", out rc);
            Assert.Equal(0, rc);
            Assert.DoesNotContain("trigger fired", output);
            Assert.Contains("control Alarm1|cmd = False", output);
            Assert.Contains("Overload Trigger State  : Initialized", File.ReadAllText(Path.Combine(m_Dir, "ils0.log")));
        }

        [Fact]
        public void DebugLogHoldsInputsCalculationsAndOutputs()
        {
            int rc;
            RunLogic(Logic, "11.5", out rc);
            Assert.Equal(0, rc);
            string log = File.ReadAllText(Path.Combine(m_Dir, "ils0.log"));
            Assert.Contains("Gen1 Rated MW    : 30", log);
            Assert.Contains("MM1 Load MW  : 20", log);
            Assert.Contains("[[t:Bus1|kV]] = 11.5", log);
            Assert.Contains("TotalAvailableMW(1) = 40", log);
            Assert.Contains("TotalAdjustedSpinReserve(2) = 5", log);
            Assert.Contains("1. Utility_trip Load to shed            : 5", log);
            Assert.Contains("Shedabble Load overridden for CB CB2 - tag 15, sheddable 3", log);
            Assert.Contains("Overload Trigger State  : TriggerFired", log);
        }

        [Fact]
        public void CompileErrorsAreMappedToUserLines()
        {
            int rc;
            string output = RunLogic(Logic.Replace("LogInputs();\n", "LogInputs();\nint x = undefinedName;\n"), "11.5", out rc);
            Assert.Equal(2, rc);
            // code lines count on after the one declaration line and the line between the sections
            Assert.Contains("Error in line 4 at position", output);
            Assert.Contains("int x = undefinedName;", output);
            Assert.Contains("logic not built", output);
        }

        private const string Prebuilt = @"
namespace FensaRa
{
    public class CTriggerCalc : BaseTriggerCalc, ITriggerCalcInterface
    {
        ITriggerObject Trip = new TriggerObject(""Trip"", 1, new LordelinDBID(9u, 1u), ""status"");
        FloatTagSupport Load1 = new FloatTagSupport(""MM1"", new LordelinDBID(9u, 11u), ""MW"");
        IntTagSupport CB1 = new IntTagSupport(""CB1"", new LordelinDBID(9u, 21u), ""status"");
        FloatTagSupport Gen1 = new FloatTagSupport(""MMG"", new LordelinDBID(9u, 31u), ""MW"");

        public CTriggerCalc()
        {
            AllTriggers = new ITriggerObject[] { Trip };
            _m_LoadMWTags = new FloatTagSupport[] { Load1 };
            _m_LoadStatusTags = new IntTagSupport[] { CB1 };
            _m_CBIsHotTags = new IntTagSupport[] { CB1 };
            _m_SourceMWTags = new FloatTagSupport[] { Gen1 };
            _m_SourceIDs.Add(""Gen"");
            _m_SourceRatingkWValues = new OFloat[] { null };
        }

        public override void SetEngineCallbacks(IEngineCallbacks Callbacks)
        {
            base.SetEngineCallbacks(Callbacks);
            ((TriggerObject)Trip).SetCallbacks(_m_Callbacks);
            Load1.SetCallbacks(_m_Callbacks);
            CB1.SetCallbacks(_m_Callbacks);
            Gen1.SetCallbacks(_m_Callbacks);
        }

        public override void UserCode()
        {
            Trip.LoadToShedMW = TotalLoadMW(Trip) - TotalSourceMW(Trip);
        }
    }
}";

        [Fact]
        public void PrebuiltLogicIsLoadedAndRun()
        {
            // the engine loads ILSLogic.dll by name from its own folder
            string dll = Path.Combine(s_Bin, "ILSLogic" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".dll");
            CompilerParameters cp = new CompilerParameters(new[] { "System.dll", Path.Combine(s_Bin, "ILSUtils.dll"), Path.Combine(s_Bin, "RenvaRex.dll") }, dll);
            cp.CompilerOptions = "/unsafe";
            CompilerResults cr = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(cp, Prebuilt);
            Assert.False(cr.Errors.HasErrors, cr.Errors.Count > 0 ? cr.Errors[0].ToString() : "");
            try
            {
                int rc;
                string output = Run(dll, "tag MM1 9 11 MW float 12\ntag CB1 9 21 status int 1\ntag MMG 9 31 MW float 4\n"
                                          + "tag Trip 9 1 status int 0\ntrigger 1 1\ncb 1 1\nsource 1 1\nsens 1 9 31 10 100\n", out rc);
                Assert.Equal(0, rc);
                Assert.Contains("trigger 1: LoadToShedMW=8 ", output);
            }
            finally
            {
                File.Delete(dll);
            }
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using FenbeRex;
using Xunit;

namespace AlneBex.Tests
{
    // Relay logic: RelayLogicHost generates an evaluator class from the settings, inputs, timers,
    // latches and output equations, compiles it with CodeDom against AlneBex.dll in the start
    // folder, and evaluates it at each time step.
    public class RelayLogicTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexRL_" + Guid.NewGuid().ToString("N"));

        public RelayLogicTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        private string RunRelayLogic(string logic)
        {
            // The host starts as the main application does; the evaluator compiles against
            // AlneBex.dll beside it.
            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainApp.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + host + "\" relaylogic \"" + logic + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = m_Dir };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                var read = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(180000)) { p.Kill(); Assert.True(false, "host did not end"); }
                string output = read.Result;
                Assert.True(0 == p.ExitCode, output);
                return output;
            }
        }

        [Fact]
        public void RelaylogicVerb_TimerPicksUpAfterItsDelayAndTheLatchHoldsUntilReset()
        {
            string logic = Path.Combine(m_Dir, "logic.xml");
            File.WriteAllText(logic,
                "<RelayLogic><Setting name=\"{D1}\" value=\"0.5\"/><Input name=\"{A}\"/><Input name=\"{B}\"/><Input name=\"{R}\"/>" +
                "<Timer name=\"{T1}\" pickup=\"{D1}\" dropout=\"\"/><Latch name=\"{L1}\"/>" +
                "<Output name=\"{TRIP}\" equation=\"({A} AND {B}).{T1}\"/><Output name=\"{ALARM}\" equation=\"{A} OR {B}\"/>" +
                "<Output name=\"{L1}\" equation=\"{ALARM}, {R}\"/>" +
                "<Step time=\"0\"><Set name=\"A\" value=\"true\"/><Set name=\"B\" value=\"false\"/><Set name=\"R\" value=\"false\"/></Step>" +
                "<Step time=\"0.1\"><Set name=\"B\" value=\"true\"/></Step><Step time=\"0.4\"/><Step time=\"0.7\"/>" +
                "<Step time=\"0.8\"><Set name=\"A\" value=\"false\"/><Set name=\"B\" value=\"false\"/></Step>" +
                "<Step time=\"1.0\"><Set name=\"R\" value=\"true\"/></Step></RelayLogic>");

            string output = RunRelayLogic(logic);
            Assert.Contains("t=0.4: {TRIP}=False {ALARM}=True {L1}=True", output);
            Assert.Contains("t=0.7: {TRIP}=True {ALARM}=True {L1}=True", output);
            // the dropout delay is empty, so the timer holds its output once picked up
            Assert.Contains("t=0.8: {TRIP}=True {ALARM}=False {L1}=True", output);
            Assert.Contains("t=1: {TRIP}=True {ALARM}=False {L1}=False", output);
            Assert.Contains("timer {T1}: pickup 0.5 rise 0.1 input False output True", output);
        }

        [Fact]
        public void RelaylogicVerb_OutputNamedAfterItsTimerAndADecimalEquationAreEvaluated()
        {
            string logic = Path.Combine(m_Dir, "logic.xml");
            File.WriteAllText(logic,
                "<RelayLogic><Setting name=\"{D1}\" value=\"0.5\"/><Input name=\"{A}\"/><Timer name=\"{T1}\" pickup=\"{D1}\" dropout=\"\"/>" +
                "<Output name=\"{T1}\" equation=\"{A}\"/><Output name=\"{V}\" equation=\"{A} AND {D1} &gt; 0.25\"/>" +
                "<Step time=\"0\"><Set name=\"A\" value=\"true\"/></Step><Step time=\"0.7\"/></RelayLogic>");

            string output = RunRelayLogic(logic);
            // the output named after the timer drives it; the equation with a decimal is kept
            Assert.Contains("t=0: {T1}=False {V}=True", output);
            Assert.Contains("t=0.7: {T1}=True {V}=True", output);
        }

        [Fact]
        public void ConvertExpression_WordOperatorsBecomeCSharpAndBracesGo()
        {
            string code = RelayLogicHost.ConvertExpression("(NOT {A} AND {B}) OR {C} XOR {D}");
            Assert.Equal("(!A&&B)||C!=D", code.Replace(" ", ""));
        }
    }
}

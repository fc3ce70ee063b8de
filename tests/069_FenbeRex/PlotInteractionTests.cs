using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace AlneBex.Tests
{
    // Interaction on the TCC plot (through the graph's own mouse handlers): the user picks the time
    // difference command and clicks two fuse bands, and the measurement gives the gap between the fast
    // fuse's clearing and the slow fuse's melting at the clicked current; dragging the fast fuse's
    // size handle to the right picks the next size and hands the change to the one-line host.
    public class PlotInteractionTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexPlotAct_" + Guid.NewGuid().ToString("N"));

        public PlotInteractionTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        [Fact]
        public void TccTimeDiffAndDrag_FuseBandsGiveTheirGapAndADraggedSizeGoesToTheHost()
        {
            // the slow fuse's curves are the fast one's times ten: its melting time is five times the fast clearing time at every current
            string plot = Path.Combine(m_Dir, "td.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"60\" Presentation=\"TD\"><Elements>" +
                "<CACFuse ID=\"F1\" Manufacturer=\"G\" Model=\"K\" Standard=\"0\" Speed=\"Standard\" LibMaxkV=\"0.6\" SizeID=\"1\"/>" +
                "<CACFuse ID=\"F2\" Manufacturer=\"G\" Model=\"K\" Standard=\"0\" Speed=\"Standard\" LibMaxkV=\"0.6\" SizeID=\"2\"/></Elements>" +
                "<Data ID=\"F1\" DBID=\"5,1\"/><Data ID=\"F2\" DBID=\"5,2\"/>" +
                "<Library Manufacturer=\"G\" Model=\"K\"><Size ID=\"1\" Min=\"200,100 1000,1 5000,0.05\" Max=\"200,200 1000,2 5000,0.1\"/>" +
                "<Size ID=\"2\" Min=\"200,1000 1000,10 5000,0.5\" Max=\"200,2000 1000,20 5000,1\"/></Library></Plot>");

            string text = Run(plot, "--timediff");
            Match m = Regex.Match(text, @"time difference Time_difference1: ([0-9.]+) at ([0-9.]+) A, ratio ([0-9.]+)\n");
            Assert.True(m.Success, text);
            float seconds = float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            float amps = float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
            Assert.Equal("5", m.Groups[3].Value);
            Assert.InRange(amps, 200f, 5000f);
            // fast clearing time at the current: 200 s at 200 A falling to 0.1 s at 5000 A; the gap is four times it
            Assert.InRange(seconds, 4 * 0.1f, 4 * 200f);

            text = Run(plot, "--drag");
            Assert.Contains("size 1 -> 2\n", text);
            Assert.Contains("<COMPONENT PdeAction=\"Modify\" ID=\"F1\" IID=\"1\" SizeID=\"2\"", text);
        }

        private string Run(string plot, string option)
        {
            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainApp.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + host + "\" tcc \"" + plot + "\" " + option)
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = m_Dir };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                var read = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(180000)) { p.Kill(); Assert.True(false, "host did not end"); }
                Assert.True(0 == p.ExitCode, read.Result);
                return read.Result.Replace("\r", "");
            }
        }
    }
}

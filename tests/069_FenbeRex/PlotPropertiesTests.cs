using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LorraTix;
using Xunit;

namespace AlneBex.Tests
{
    // Plot properties: the TCC defaults file (GetDefaultTCCPropertiesPath, beside AlneBex.dll) is
    // written by LoadDefaultTCCProperties when missing, read back into every new graph, and
    // Save/LoadDefaultTCCProperties round-trip it.
    public class PlotPropertiesTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexPP_" + Guid.NewGuid().ToString("N"));
        private readonly string m_Plot;

        public PlotPropertiesTests()
        {
            Directory.CreateDirectory(m_Dir);
            m_Plot = Path.Combine(m_Dir, "plot.xml");
            File.WriteAllText(m_Plot, "<Plot Frequency=\"60\" Presentation=\"PP\"><Elements><CBus ID=\"Bus1\" BasekV=\"13.8\" NominalkV=\"13.8\"/></Elements>" +
                "<Data ID=\"Bus1\" DBID=\"1,1\" BasekV=\"13.8\" NominalkV=\"13.8\" FaultA=\"20000\"/></Plot>");
        }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        private string Tcc(string option)
        {
            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainApp.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + host + "\" tcc \"" + m_Plot + "\" " + option)
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = m_Dir };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                var read = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(180000)) { p.Kill(); Assert.True(false, "host did not end"); }
                return read.Result;
            }
        }

        [Fact]
        public void TccEditAndDefaults_DialogLoadsTheGraphAndTheDefaultsFileFeedsTheNextGraph()
        {
            string defaults = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TCCGraphDefaults.xml");
            try
            {
                // the properties dialog opens with the graph's time axis; its OK stays disabled
                // while the host grants no edit rights, so the graph keeps its axis
                string output = Tcc("--edit comboBoxTimeScaleMax=10000");
                Assert.Contains("CBus Bus1 [DBID(1,1)]", output);
                Assert.Contains("dialog: TCCGraphPropertiesDialog", output);
                Assert.Contains("comboBoxTimeScaleMax: 1000 -> 10000", output);
                Assert.Contains("OK disabled", output);
                Assert.DoesNotContain("y axis 0.01..10000", output);

                output = Tcc("--defaults");
                Assert.Contains("x axis 0.5..10000, y axis 0.01..1000", output);
                Assert.Contains("defaults file: " + defaults + " (written)", output);
                // the default current axis now ends at 20000 A: a new graph takes it from the file
                string xml = File.ReadAllText(defaults);
                int x = xml.IndexOf("<XAxis ", StringComparison.Ordinal);
                Assert.True(x > 0, "no XAxis in the defaults");
                int max = xml.IndexOf("AxisMaxValue=\"10000\"", x, StringComparison.Ordinal);
                File.WriteAllText(defaults, xml.Substring(0, max) + "AxisMaxValue=\"20000\"" + xml.Substring(max + 20));
                Assert.Contains("x axis 0.5..20000, y axis 0.01..1000", Tcc(string.Empty));
            }
            finally
            {
                File.Delete(defaults);
            }
        }

        [Fact]
        public void TccEdit_OpensThePlotPropertiesOnAPlotWithDevices()
        {
            // a fuse gets its id from the host after the graph added it: the plot keeps its properties under that id
            File.WriteAllText(m_Plot, "<Plot Frequency=\"60\"><Elements><CACFuse ID=\"F1\" Manufacturer=\"Generic\" Model=\"K-100\" Standard=\"0\" Speed=\"Standard\" LibMaxkV=\"0.6\" SizeID=\"100\"/></Elements>" +
                "<Data ID=\"Bus2\" DBID=\"1,2\" BasekV=\"0.48\"/><Data ID=\"F1\" DBID=\"5,1\" Bus=\"Bus2\"/><Library Manufacturer=\"Generic\" Model=\"K-100\"><Size ID=\"100\" Min=\"200,300 1000,0.6\" Max=\"200,600 1000,1.2\"/></Library></Plot>");
            string output = Tcc("--edit");
            Assert.Contains("CACFuse F1 [DBID(5,1)]", output);
            Assert.Contains("dialog: TCCGraphPropertiesDialog", output);
        }

        [Fact]
        public void DefaultShowIdState_IsCheckedWhenEveryDeviceShowsItsId()
        {
            // the plot shows ids and hides settings; its one device does the same
            CGraphProperties plot = new CGraphProperties();
            CGraphElementProperties device = CGraphProperties.DefaultGraphElementProperty("Fuse");
            device.SetShowId(plot.m_DefaultShowID);
            device.SetShowSetting(plot.m_DefaultShowSetting);
            plot.m_GraphElementProps.Add("F1", device);
            object state = typeof(CGraphProperties).GetMethod("GetDefaultShowIDState", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plot, null);
            Assert.Equal(CheckState.Checked, state);
        }

        [Fact]
        public void SaveDefaultTCCProperties_WritesBackWhatLoadRead()
        {
            MainApp.PlotHost host = new MainApp.PlotHost(m_Plot);
            string defaults = FenbeRex.ValueFormatter.GetDefaultTCCPropertiesPath(host);
            try
            {
                CTCCGraph.LoadDefaultTCCProperties(host);
                CTCCGraph.SaveDefaultTCCProperties(host);
                string changed = File.ReadAllText(defaults).Replace("<Grid Version=\"14.0001\" Visible=\"false\" MajorPenStyle=\"Solid\" MajorPenColor=\"MediumSeaGreen\"",
                    "<Grid Version=\"14.0001\" Visible=\"true\" MajorPenStyle=\"Dash\" MajorPenColor=\"Blue\"");
                File.WriteAllText(defaults, changed);
                CTCCGraph.LoadDefaultTCCProperties(host);
                File.Delete(defaults);
                CTCCGraph.SaveDefaultTCCProperties(host);
                string saved = File.ReadAllText(defaults);
                Assert.Contains("<Grid Version=\"14.0001\" Visible=\"true\" MajorPenStyle=\"Dash\" MajorPenColor=\"Blue\"", saved);
                Assert.Equal(changed, saved);
            }
            finally
            {
                File.Delete(defaults);
            }
        }
    }
}

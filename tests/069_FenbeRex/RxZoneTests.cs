using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using LorraTix;
using Xunit;

namespace AlneBex.Tests
{
    // R-X zones: `tcc <plot.xml> --rx` hands the R-X result view one relay record a characteristic;
    // the distance relay inside the universal relay takes the zone curve from the fault calculation
    // and marks the impedance its element sees for the sliding fault.
    public class RxZoneTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexRXZ_" + Guid.NewGuid().ToString("N"));

        public RxZoneTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        [Fact]
        public void TccVerbRx_PlotsTheDistanceZonesAndTheSeenImpedance()
        {
            string plot = Path.Combine(m_Dir, "rx.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"60\" Presentation=\"RX\"><Elements>" +
                "<CUniversalRelay ID=\"21-1\" Manufacturer=\"Generic\" Model=\"21-1\"/>" +
                "<CTransmissionLine ID=\"L1\" CondPerPhase=\"1\" BoolFieldsXLine=\"1\" LibHeaderData=\"ACSR 477\"/></Elements>" +
                "<Data ID=\"Bus1\" DBID=\"1,1\" BasekV=\"115\"/><Data ID=\"Bus2\" DBID=\"1,2\" BasekV=\"115\"/>" +
                "<Data ID=\"21-1\" DBID=\"2,1\" Bus=\"Bus1\"/>" +
                "<Data ID=\"L1\" DBID=\"3,1\" Bus=\"Bus1\" Bus2=\"Bus2\" R=\"4.5\" X=\"38.2\"/>" +
                "<Characteristic Relay=\"21-1\" Element=\"Z1\" Reach=\"30.8\" Angle=\"83.3\"/>" +
                "<Characteristic Relay=\"21-1\" Element=\"Z2\" Reach=\"46.2\" Angle=\"83.3\" State=\"0\"/>" +
                "<Fault Branch=\"L1\" Percent=\"50\" Resistance=\"2\"/></Plot>");
            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainApp.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + host + "\" tcc \"" + plot + "\" --rx")
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = m_Dir };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            string output;
            using (Process p = Process.Start(psi))
            {
                var read = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(180000)) { p.Kill(); Assert.True(false, "host did not end"); }
                output = read.Result;
                Assert.True(0 == p.ExitCode, output);
            }
            Assert.Contains("elements added: 2", output);
            // the mho circle is chained into one curve, drawn, whose farthest point is the zone reach
            Assert.Contains("zone Z1 of 21-1: 73 points, reach 30.8 ohm at 83.3 deg, shown (73 path points)", output);
            // half the line plus 2 ohm fault resistance, seen by the zone
            Assert.Contains("seen impedance: R 4.25 X 19.1 ohm (19.57 ohm at 77.5 deg), shown", output);
            // an element whose state is not 1 starts unchecked: its curve is not fetched until it is
            // plotted, and its zone and marker are hidden
            Assert.Contains("zone Z2 of 21-1: 0 points, reach 0 ohm at 0 deg, hidden (0 path points)", output);
            Assert.Contains("seen impedance: R 4.25 X 19.1 ohm (19.57 ohm at 77.5 deg), hidden", output);
        }

        [Fact]
        public void DistanceRelayDefaults_HoldTheCharacteristicsBeforeTheSeenImpedances()
        {
            // the distance relay builds its characteristics on sub key 0 and its seen impedances on
            // sub key 1, so its programmed defaults must hold them in that order
            CGraphElementProperties props = (CGraphElementProperties)typeof(DistanceRelay)
                .GetMethod("GetProgrammedDefaultProperties", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.Equal(typeof(CElementCharacteristics), ((CGraphElementProperties)props.Subkeys(0)).m_ElementType);
            Assert.Equal(typeof(CSeenImpedances), ((CGraphElementProperties)props.Subkeys(1)).m_ElementType);
        }
    }
}

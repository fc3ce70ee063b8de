using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ObmeVio.Tests
{
    public class DataExTests : IDisposable
    {
        // Capitals in the folder name: the .seq/.dyr beside the .raw must still be found.
        readonly string dir = Path.Combine(Path.GetTempPath(), "ObmeVio_" + Guid.NewGuid().ToString("N"));

        public DataExTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        const string Raw =
@"0,   100.00, 32, 0, 1, 60.00     / test case
TEST CASE
FOR IMPORT
1,'BUS1',138.0,3,1,1,1,1.0,0.0
2,'BUS2',138.0,1,1,1,1,1.0,0.0
3,'BUS3',13.8,2,1,1,1,1.0,0.0
4,'BUS4',4.16,1,1,1,1,1.0,0.0
5,'BUS5',138.0,1,1,1,1,1.0,0.0
0 / END OF BUS DATA, BEGIN LOAD DATA
3,'1',1,1,1,5.0,2.0,0,0,0,0,1,1
0 / END OF LOAD DATA, BEGIN FIXED SHUNT DATA
2,'1',1,0.0,10.0
0 / END OF FIXED SHUNT DATA, BEGIN GENERATOR DATA
1,'1',0.0,0.0,999.0,-999.0,1.0,0,200.0,0.0,0.2,0,0,1.0,1,100.0,999.0,-999.0,1,1.0
3,'1',5.0,1.0,4.0,-3.0,1.0,0,10.0,0.003,0.15,0,0,1.0,1,100.0,6.0,0.0,1,1.0
0 / END OF GENERATOR DATA, BEGIN BRANCH DATA
1,2,'1',0.01,0.1,0.02,100,100,100,0,0,0,0,1,1,0,1,1.0
2,5,'1',0.0,0.0,0.0,100,100,100,0,0,0,0,1,1,0,1,1.0
0 / END OF BRANCH DATA, BEGIN TRANSFORMER DATA
2,3,0,'1',1,1,1,0,0,2,'T1',1,1,1.0
0.005,0.08,100.0
1.0,138.0,0.0,100,100,100,0,0,1.1,0.9,1.1,0.9,33,0,0,0
1.0,13.8
2,3,4,'1',1,1,1,0,0,2,'T3',1,1,1.0
0.005,0.08,100.0,0.006,0.09,100.0,0.007,0.1,100.0,1.0,0.0
1.0,138.0,0.0,100,100,100,0,0,1.1,0.9,1.1,0.9,33,0,0,0
1.0,13.8,0.0,100,100,100,0,0,1.1,0.9,1.1,0.9,33,0,0,0
1.0,4.16,0.0,100,100,100,0,0,1.1,0.9,1.1,0.9,33,0,0,0
0 / END OF TRANSFORMER DATA, BEGIN AREA DATA
0 / END OF AREA DATA, BEGIN TWO-TERMINAL DC DATA
0 / END OF TWO-TERMINAL DC DATA, BEGIN VSC DC LINE DATA
0 / END OF VSC DC LINE DATA, BEGIN IMPEDANCE CORRECTION DATA
0 / END OF IMPEDANCE CORRECTION DATA, BEGIN MULTI-TERMINAL DC DATA
0 / END OF MULTI-TERMINAL DC DATA, BEGIN MULTI-SECTION LINE DATA
0 / END OF MULTI-SECTION LINE DATA, BEGIN ZONE DATA
0 / END OF ZONE DATA, BEGIN INTER-AREA TRANSFER DATA
0 / END OF INTER-AREA TRANSFER DATA, BEGIN OWNER DATA
0 / END OF OWNER DATA, BEGIN FACTS DEVICE DATA
0 / END OF FACTS DEVICE DATA, BEGIN SWITCHED SHUNT DATA
0 / END OF SWITCHED SHUNT DATA, BEGIN GNE DATA
0 / END OF GNE DATA
Q
";

        XElement Import(string text = Raw)
        {
            string raw = Path.Combine(dir, "case.raw");
            File.WriteAllText(raw, text);
            string driver = Path.Combine(Path.GetDirectoryName(typeof(DataExTests).Assembly.Location), "ObmeVio.Driver.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono",
                string.Format("\"{0}\" -d{1} -nTest -h1 -v32 -y60 \"{2}\"", driver, dir, raw)) { UseShellExecute = false };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                if (!p.WaitForExit(120000)) { p.Kill(); Assert.True(false, "import did not finish"); }
                Assert.Equal(0, p.ExitCode);
            }
            string xml = Directory.GetFiles(dir).Single(f => f.EndsWith("case_PDE.xml", StringComparison.OrdinalIgnoreCase));
            return XElement.Load(xml);
        }

        [Fact]
        public void RawV32_BuildsModelWithUtilitySwitchAndTransformers()
        {
            XElement c = Import().Element("COMPONENTS");
            // The zero-output unit on the swing bus becomes a utility, the other a generator.
            Assert.Single(c.Elements("UTIL"));
            Assert.Contains(c.Parent.Element("CONNECTIONS").Elements("CONNECT"),
                e => (string)e.Attribute("FromElement") == "UTIL" && (string)e.Attribute("ToID") == "BUS1138.0");
            Assert.Equal("5000", (string)c.Element("SYNGEN").Attribute("RealPower"));
            // Branch 2-5 has no impedance: a closed switch joins the buses.
            XElement sw = c.Element("SINGLESWITCH");
            Assert.Equal("BUS2138.0", (string)sw.Attribute("FromElement"));
            Assert.Equal("BUS5138.0", (string)sw.Attribute("ToElement"));
            Assert.Equal("True", (string)sw.Attribute("InService"), true);
            Assert.Single(c.Elements("IMPEDANCE"));
            Assert.Single(c.Elements("XFORM2W"));
            Assert.Equal("BUS44.16", (string)c.Element("XFORM3W").Attribute("TeritiaryBus"));
            // The fixed shunt of bus 2 becomes a static load of -10 Mvar.
            Assert.Equal("-10000", (string)c.Element("STLOAD").Attribute("Kvar"));
            XElement con = c.Parent.Element("CONNECTIONS");
            Assert.Equal(3, con.Elements("CONNECT").Count(e => (string)e.Attribute("FromElement") == "XFORM3W"));
            string log = File.ReadAllText(Directory.GetFiles(dir).Single(f => f.EndsWith("RawDataImport_Log.txt", StringComparison.OrdinalIgnoreCase)));
            Assert.Contains("Branch modelled as a switch", log);
        }

        // Records read as they stand: a bus name holding a comma, quoted beside a space; DC
        // converter buses quoted with padding; a switched shunt with only its bus and mode.
        [Fact]
        public void RawV32_QuotedAndShortRecords_AreRead()
        {
            XElement c = Import(Raw.Replace("5,'BUS5',138.0", "5,'BUS,5' ,138.0")
                .Replace("BEGIN TWO-TERMINAL DC DATA\n", "BEGIN TWO-TERMINAL DC DATA\n'DC1',1,5.0,100.0,500.0,0,0,0,'I',0,20,1.0\n" +
                    "' 1 ',2,20.0,5.0,1.0,10.0,138.0,1.0,1.0,1.5,0.5,0.00625,0,0,0,'1',0.0\n' 5 ',2,20.0,15.0,1.0,10.0,138.0,1.0,1.0,1.5,0.5,0.00625,0,0,0,'1',0.0\n")
                .Replace("BEGIN SWITCHED SHUNT DATA\n", "BEGIN SWITCHED SHUNT DATA\n5,1\n")).Element("COMPONENTS");
            Assert.Contains(c.Elements("BUS"), b => (string)b.Attribute("ID") == "BUS,5138.0");
            XElement dc = c.Element("HVDC_LINK");
            Assert.Equal("138", (string)dc.Attribute("InputkV"));
            Assert.Equal("138", (string)dc.Attribute("OutputkV"));
            Assert.Single(c.Elements("STATICVAR"));
        }

        [Fact]
        public void SeqAndDyrBesideTheRaw_AddSequenceAndDynamicData()
        {
            File.WriteAllText(Path.Combine(dir, "case.seq"),
                "0 / PSSE-32\n3,'1',0.0030,0.1500\n0 / END\n3,'1',0.0040,0.1600\n0 / END\n3,'1',0.0020,0.0500\n0 / END\n0 / END\n0 / END\n" +
                "1,2,'1',0.0300,0.3000,0.0000\n0 / END\n0 / END\n0 / END\n0 / END\n");
            // Two generators, the first not matched, and a blank last line: the delimiter must hold.
            File.WriteAllText(Path.Combine(dir, "case.dyr"),
                "1,'GENCLS',1,5.0,0.0 /\n3,'GENROU',1,6.5,0.05,0.4,0.06,3.2,0.0,1.8,1.75,0.3,0.55,0.25,0.2,0.1,0.35 /\n");
            XElement c = Import().Element("COMPONENTS");
            XElement g = c.Element("SYNGEN");
            Assert.Equal("16", (string)g.Attribute("X2"));
            Assert.Equal("5", (string)g.Attribute("X0"));
            Assert.Equal("180", (string)g.Attribute("Xd"));
            Assert.Equal("6.5", (string)g.Attribute("TPrimeD0"));
            Assert.Equal("30", (string)c.Element("IMPEDANCE").Attribute("XZero"));
        }
    }
}

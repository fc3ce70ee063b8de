using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace CalveZo.Tests
{
    public class Form1Tests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "calvezo_" + Guid.NewGuid().ToString("N"));

        public Form1Tests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        int Export(int version, string from = null, string to = null)
        {
            string xml = SampleModel.Write(dir);
            if (from != null)
                File.WriteAllText(xml, File.ReadAllText(xml).Replace(from, to));
            using (Form1 f = new Form1(new[] { "-x" + xml }))
            {
                return f.Export(Path.Combine(dir, "case.raw"), version);
            }
        }

        [Fact]
        public void Raw32_WritesEverySectionWithFixedShuntsAndClosingQ()
        {
            Assert.Equal(0, Export(32));
            string[] raw = File.ReadAllLines(Path.Combine(dir, "case.raw"));
            Assert.StartsWith("0,   100.00,32", raw[0]);
            Assert.Contains(raw, l => l.StartsWith("0 / END OF LOAD DATA, BEGIN FIXED SHUNT DATA"));
            // Bus 2 carries the static load as admittance and the lumped load split 80/20.
            Assert.Contains(raw, l => l.StartsWith("     2,'2 ', 1,   1,   1,    0.6400,    0.4800,"));
            Assert.Contains(raw, l => l.StartsWith("     2,'1 ', 1,    0.0000,    1.2000"));
            Assert.Contains(raw, l => l.StartsWith("     1,'1 ',    5.0000,    2.0000,"));
            Assert.Equal("Q", raw.Last());
        }

        [Fact]
        public void Raw32_FixedTapsWithZeroStepWriteOneTapPosition()
        {
            Assert.Equal(0, Export(32, "PrimaryStepPercentTap=\"2.5\"", "PrimaryStepPercentTap=\"0\""));
            string[] raw = File.ReadAllLines(Path.Combine(dir, "case.raw"));
            Assert.Contains(raw, l => l.Contains("    1.1000,    0.9000,    1.0000,    1.0000,     1,"));
        }

        [Fact]
        public void Raw32_CommaCultureStillWritesDotDecimals()
        {
            CultureInfo saved = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try { Assert.Equal(0, Export(32)); }
            finally { CultureInfo.CurrentCulture = saved; }
            string[] raw = File.ReadAllLines(Path.Combine(dir, "case.raw"));
            Assert.Contains(raw, l => l.StartsWith("     2,'2 ', 1,   1,   1,    0.6400,    0.4800,"));
        }

        [Fact]
        public void Raw32_HvdcLinkAfterTheCableWritesItsOwnBranchLine()
        {
            Assert.Equal(0, Export(32, "</LAYOUT>" + Environment.NewLine + "  <CONNECTIONS>",
                "<HVDC_LINK ID=\"DC1\" IID=\"22\" InService=\"true\" DCResistance=\"5\" Pdc=\"100000\" Vdc=\"500\" NumOfBridges=\"2\" FromBus=\"Bus2\" ToBus=\"Bus3\" /></LAYOUT><CONNECTIONS>" +
                "<CONNECT FromElement=\"HVDC\" FromIID=\"22\" FromPin=\"0\" ToElement=\"BUS\" ToIID=\"2\" ToPin=\"0\" />" +
                "<CONNECT FromElement=\"HVDC\" FromIID=\"22\" FromPin=\"1\" ToElement=\"BUS\" ToIID=\"3\" ToPin=\"0\" />"));
            string[] raw = File.ReadAllLines(Path.Combine(dir, "case.raw"));
            // 5 ohm on the 13.8 kV, 100 MVA base of bus 2; the cable's line is written once.
            Assert.Contains(raw, l => l.StartsWith("     2,      3,'1 ',    2.6255,    0.0000,    0.0000,"));
            Assert.Single(raw, l => l.StartsWith("     1,      2,'1 ',"));
        }

        [Fact]
        public void Raw30_HasNoFixedShuntSectionAndUnsupportedVersionWritesNothing()
        {
            Assert.Equal(0, Export(30));
            string[] raw = File.ReadAllLines(Path.Combine(dir, "case.raw"));
            Assert.DoesNotContain(raw, l => l.Contains("FIXED SHUNT"));
            Assert.Contains(raw, l => l.StartsWith("0 / END OF LOAD DATA, BEGIN GENERATOR DATA"));
            Assert.Equal("0 / END OF FACTS DEVICE DATA", raw.Last());
            File.Delete(Path.Combine(dir, "case.raw"));
            Assert.Equal(1, Export(31));
            Assert.False(File.Exists(Path.Combine(dir, "case.raw")));
        }

        [Fact]
        public void SeqDyrAndLog_UseTheGeneratorNumbering()
        {
            Assert.Equal(0, Export(32));
            string[] seq = File.ReadAllLines(Path.Combine(dir, "case.seq"));
            Assert.Equal("     2,'1 ',    0.0050,    0.1500", seq[2]);
            string[] dyr = File.ReadAllLines(Path.Combine(dir, "case.dyr"));
            Assert.Contains("'GENROE'", dyr[0]);
            Assert.Equal("2", dyr[0].Trim().Split(' ')[0]);
            string log = File.ReadAllText(Path.Combine(dir, "case.txt"));
            Assert.Contains("Exported Element to GENERATOR DATA - ETAP Synchronous Generator: 'G1' with ID: 1 and Bus number 2", log);
            Assert.Contains("Exported Element to LOAD DATA - ETAP Lumped Load: 'LL1' with ID: 2 and Bus number 2", log);
        }

        [Fact]
        public void Seq_WyePrimaryWithoutGroundingTypeIsUngrounded()
        {
            Assert.Equal(0, Export(32, "PrimCheckBox=\"0\"", "PrimCheckBox=\"0\" PrimConnectionButton=\"0\" SecConnectionButton=\"1\""));
            Assert.Contains("     2,     3,  0,'1 ',    4,", File.ReadAllText(Path.Combine(dir, "case.seq")));
        }
    }
}

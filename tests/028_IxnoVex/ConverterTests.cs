using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using IxnoVex;
using Xunit;

namespace IxnoVex.Tests
{
    public class ConverterTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "ixnovex_" + Guid.NewGuid().ToString("N"));

        public ConverterTests() { Directory.CreateDirectory(m_dir); }

        public void Dispose() { try { Directory.Delete(m_dir, true); } catch { } }

        // Two buses (the first record of a table names its fields, later ones list values in that order) and a cable.
        private static readonly string[] Project =
        {
            "<PlotDef>", "Plant study", "</PlotDef>",
            "<RECORD2>", "nTable=2", "nAddress=1", "nName=Bus1", "PARENTADDR=0", "RBASEKV=13.8", "<ENDRECORD>",
            "<RECORD2>", "2", "2", "Bus2", "0", "0.48", "<ENDRECORD>",
            "<RECORD16>", "nTable=16", "nAddress=3", "nName=Cable1", "AFROMBUSREC=1", "ATOBUSREC=2", "<ENDRECORD>",
            "</PlotDef>"
        };

        /// <summary>A cabinet holding the files uncompressed (the layout the cabinet format gives for stored data).</summary>
        private static void WriteCab(string path, string name, byte[] data)
        {
            byte[] n = Encoding.ASCII.GetBytes(name + "\0");
            int coffFiles = 36 + 8, coffData = coffFiles + 16 + n.Length, total = coffData + 8 + data.Length;
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("MSCF")); w.Write(0); w.Write(total); w.Write(0); w.Write(coffFiles); w.Write(0);
                w.Write((byte)3); w.Write((byte)1); w.Write((short)1); w.Write((short)1); w.Write((short)0); w.Write((short)1); w.Write((short)0);
                w.Write(coffData); w.Write((short)1); w.Write((short)0);
                w.Write(data.Length); w.Write(0); w.Write((short)0); w.Write((short)0x5821); w.Write((short)0); w.Write((short)0x20); w.Write(n);
                w.Write(0); w.Write((short)data.Length); w.Write((short)data.Length); w.Write(data);
            }
        }

        [Fact]
        public void Import_ExpandsTheProjectAndWritesItsComponents()
        {
            string dez = Path.Combine(m_dir, "Plant.dez");
            WriteCab(dez, "EZP.d", Encoding.ASCII.GetBytes(string.Join("\n", Project) + "\n"));

            // The host program is started as the main application starts the plug-in: its own folder holds the
            // lookup workbooks (DataExRes) the control reads on load.
            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainApp.exe");
            var psi = new System.Diagnostics.ProcessStartInfo("mono",
                "\"" + host + "\" ixnovex \"" + m_dir + "\" Plant.xml \"\" 9 \"file:" + dez + "\" import")
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = m_dir };
            using (var p = System.Diagnostics.Process.Start(psi))
            {
                var read = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(120000)) { p.Kill(); Assert.True(false, "host did not end"); }
                string output = read.Result;
                Assert.Equal(0, p.ExitCode);
                // The end of the job is the plug-in's Win32 call that closes the main window.
                Assert.Contains("GetParent", output);
            }
            string xml = File.ReadAllText(Path.Combine(m_dir, "DataEx_EZParser", "etapprj.xml"));
            // Bus kV comes through the BUS sheet of the lookup workbook (NominalkV <- RBASEKV).
            Assert.Contains("<BUS Len=\"0\" Node=\"0\" NominalkV=\"13.8\"", xml);
            Assert.Contains("ID=\"Bus2\"", xml);
            Assert.Contains("<CABLE ", xml);
        }

        [Fact]
        public void Reader_LaterRecordsOfATableTakeTheFirstRecordsFieldNames()
        {
            string file = Path.Combine(m_dir, "EZP.d");
            File.WriteAllLines(file, Project);
            using (var reader = new EZPowerReader())
            {
                reader.ReadFile(file);
                var names = (Hashtable)reader.compPropHT[EZPRecord.RECORD2];
                var bus2 = (Hashtable)reader.compHT["2|2|Bus2"];
                Assert.Equal("0.48", bus2[names[Helper.RBASEKV]]);
                Assert.Equal("Plant study", reader.prjInfoHT[1]);
                Assert.Equal(3, reader.compHT.Count);
            }
        }

        [Fact]
        public void Tcc_BecomesAStarViewOfTheImportedDevices()
        {
            string file = Path.Combine(m_dir, "EZP.t");
            File.WriteAllText(file, "<TCCS><TCC NAME=\"Main\"><DEVICE ADDRESS=\"7\" SHIFT=\"1\"/><DEVICE ADDRESS=\"99\"/></TCC></TCCS>");
            List<EZPTcc> tccs;
            Assert.True(new EZPTccReader(file).GetTCCXMLCompundFileReader(out tccs));
            var fuse = new EZFuse { nName = "F1", nAddress = "7", nTable = 15 };
            string star = new TCCEZPToEtap(tccs, new Hashtable { { "7", fuse } }).GetEZPToEtapTCC().ToString();
            Assert.Contains("STARVIEW", star);
            Assert.Contains("F1", star);
            Assert.False(new EZPTccReader(Path.Combine(m_dir, "none.t")).GetTCCXMLCompundFileReader(out tccs));
        }

        [Fact]
        public void LibraryLists_FollowTheChoicesMade()
        {
            string lib = Path.Combine(m_dir, "lib.txt");
            File.WriteAllLines(lib, new[]
            {
                "[Fuse|ANSI|AC|Acme|K1|15|Fast|10]", "interruptingka=50", "tccmelt=M10",
                "[Fuse|ANSI|AC|Acme|K1|15|Fast|20]", "interruptingka=63", "tccmelt=M20",
                "[Fuse|ANSI|AC|Best|B2|0.6|Slow|30]",
                "[Fuse|IEC|AC|Euro|E1|0.4|gG|16]"
            });
            NativeLib.LibraryFile = lib;
            var data = new VelneNia.NORRITIXData();
            Assert.Equal(new[] { "Acme", "Best" }, data.GetMfrFuse(DraleLix.Standard.ANSI, DraleLix.ACDC.AC));
            Assert.Equal(new[] { "K1" }, data.GetModelFuse("Acme"));
            Assert.Equal(new[] { "15" }, data.GetKVMaxFuse("K1"));
            Assert.Equal(new[] { "Fast" }, data.GetSpeedFuse("15").Cast<string>());
            Assert.Equal(new[] { "10", "20" }, data.GetSizeFuse("Fast"));
            Assert.Equal(new[] { "63" }, data.GetIntpFuse("20"));
            Assert.Empty(data.GetModelFuse("Nobody"));
        }

        [Fact]
        public void Helper_MapsEnumsToTextAndBack()
        {
            Assert.Equal(OCLevel.OCLEVEL3, Helper.OCLevel_Dict.FindKeyFromValue("OC3"));
            Assert.Equal(default(OCLevel), Helper.OCLevel_Dict.FindKeyFromValue("none"));
            var row = Helper.ParsePDERow("<FUSE ID=\"F1\" Manufacturer=\"Acme\" Model=\"\"/>");
            Assert.Equal("Acme", row["Manufacturer"]);
            Assert.Equal("", row["Model"]);
        }
    }
}

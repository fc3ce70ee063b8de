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

        // The fields each protective-device record carries (a real EZP.d record lists them all).
        private static readonly string[] ProtDevFields = ("CSTATUS CNORMALSTATE S_MFR_ID S_TYPE_ID S_STYLE_ID S_MAX_KV ICOORVOLT SCOORDSIZE R_EXT_TRIP_AMPS RINTKA "
            + "RXRRATIO CCLASS R_CONT_CURRENT R_DAT_PLUG R_DAT_SENSOR R_INT_KA SMFRID STYPEID S_TRIP_MFR S_TRIP_STYLE S_TRIP_TYPE CStandard CTRIPPCB "
            + "C_DAT_STPU_I2T R_DAT_GFPICKUP R_DAT_INST R_DAT_LTPU_LTBAND R_DAT_LTPU_SETTING R_DAT_STPU_PICKUP SDATGFDELAY S_DAT_STPU_DELAY").Split(' ').Select(f => f + "=0").ToArray();

        // A utility on Bus1, a breaker from Bus1 to Bus2, a cable from Bus2 to Bus3 and a fuse from Bus3 to Bus2.
        private static readonly string[] Connected = new[]
        {
            "<PlotDef>", "Plant study", "</PlotDef>",
            "<RECORD2>", "nTable=2", "nAddress=1", "nName=Bus1", "PARENTADDR=0", "RBASEKV=13.8", "<ENDRECORD>",
            "<RECORD2>", "2", "2", "Bus2", "0", "0.48", "<ENDRECORD>",
            "<RECORD2>", "2", "4", "Bus3", "0", "0.48", "<ENDRECORD>",
            "<RECORD3>", "nTable=3", "nAddress=10", "nName=Util1", "PARENTADDR=0", "ATOBUSREC=1", "ATOBRKR=0", "<ENDRECORD>",
            "<RECORD16>", "nTable=16", "nAddress=3", "nName=Cable1", "AFROMBUSREC=2", "ATOBUSREC=4", "AFROMBRKR=0", "ATOBRKR=0", "<ENDRECORD>",
            "<RECORD13>", "nTable=13", "nAddress=5", "nName=CB1", "PARENTADDR=0", "AFROMBUSREC=1", "ATOBUSREC=2" }
            .Concat(ProtDevFields).Concat(new[] { "<ENDRECORD>",
            "<RECORD15>", "nTable=15", "nAddress=6", "nName=F1", "PARENTADDR=0", "AFROMBUSREC=4", "ATOBUSREC=2" })
            .Concat(ProtDevFields).Concat(new[] { "<ENDRECORD>", "</PlotDef>" }).ToArray();

        /// <summary>Runs the host with the plug-in's verb on the project folder; returns what it printed.</summary>
        private string RunHost(params string[] calls)
        {
            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainApp.exe");
            var psi = new System.Diagnostics.ProcessStartInfo("mono",
                "\"" + host + "\" ixnovex \"" + m_dir + "\" Plant.xml \"\" 9 " + string.Join(" ", calls.Select(c => "\"" + c + "\"")))
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = m_dir };
            using (var p = System.Diagnostics.Process.Start(psi))
            {
                var read = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(120000)) { p.Kill(); Assert.True(false, "host did not end"); }
                Assert.Equal(0, p.ExitCode);
                return read.Result;
            }
        }

        /// <summary>A cabinet holding the files uncompressed (the layout the cabinet format gives for stored data).</summary>
        private static void WriteCab(string path, string name, byte[] data, string name2 = null, byte[] data2 = null, int blanks = 0)
        {
            var files = (name2 == null ? new[] { Tuple.Create(name, data) } : new[] { Tuple.Create(name, data), Tuple.Create(name2, data2) })
                .Concat(Enumerable.Range(0, blanks).Select(i => Tuple.Create("f" + i, new byte[0]))).ToArray();
            int coffFiles = 36 + 8, coffData = coffFiles + files.Sum(f => 17 + f.Item1.Length), size = files.Sum(f => f.Item2.Length), total = coffData + 8 + size;
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("MSCF")); w.Write(0); w.Write(total); w.Write(0); w.Write(coffFiles); w.Write(0);
                w.Write((byte)3); w.Write((byte)1); w.Write((short)1); w.Write((short)files.Length); w.Write((short)0); w.Write((short)1); w.Write((short)0);
                w.Write(coffData); w.Write((short)1); w.Write((short)0);
                int offset = 0;
                foreach (var f in files)
                {
                    w.Write(f.Item2.Length); w.Write(offset); w.Write((short)0); w.Write((short)0x5821); w.Write((short)0); w.Write((short)0x20); w.Write(Encoding.ASCII.GetBytes(f.Item1 + "\0"));
                    offset += f.Item2.Length;
                }
                w.Write(0); w.Write((short)size); w.Write((short)size);
                foreach (var f in files) w.Write(f.Item2);
            }
        }

        [Fact]
        public void Import_ExpandsTheProjectAndWritesItsComponentsAndConnections()
        {
            string dez = Path.Combine(m_dir, "Plant.dez");
            WriteCab(dez, "EZP.d", Encoding.ASCII.GetBytes(string.Join("\n", Connected) + "\n"));

            // The host program is started as the main application starts the plug-in: its own folder holds the
            // lookup workbooks (DataExRes) the control reads on load.
            string output = RunHost("file:" + dez, "import");
            // The end of the job is the plug-in's Win32 call that closes the main window.
            Assert.Contains("GetParent", output);
            string xml = File.ReadAllText(Path.Combine(m_dir, "DataEx_EZParser", "etapprj.xml"));
            // Bus kV comes through the BUS sheet of the lookup workbook (NominalkV <- RBASEKV).
            Assert.Contains("<BUS Len=\"0\" Node=\"0\" NominalkV=\"13.8\"", xml);
            Assert.Contains("ID=\"Bus2\"", xml);
            Assert.Contains("<CABLE ", xml);
            Assert.Contains("ID=\"Util1\"", xml);
            // The connection step joins the utility, the breaker's two sides and the cable's two sides to their buses.
            Assert.Contains("<CONNECT FromElement=\"UTIL\"  FromExtRef=\"10\" FromIID=\"10\" FromPin=\"0\"  ToElement=\"BUS\" ToExtRef=\"1\"", xml);
            Assert.Contains("FromElement=\"LVCB\"  FromExtRef=\"5\" FromIID=\"5\" FromPin=\"0\"  ToElement=\"BUS\" ToExtRef=\"2\"", xml);
            Assert.Contains("FromElement=\"LVCB\"  FromExtRef=\"5\" FromIID=\"5\" FromPin=\"1\"  ToElement=\"BUS\" ToExtRef=\"1\"", xml);
            Assert.Contains("FromElement=\"CABLE\"  FromExtRef=\"3\" FromIID=\"3\" FromPin=\"0\"  ToElement=\"BUS\" ToExtRef=\"2\"", xml);
            Assert.Contains("FromElement=\"CABLE\"  FromExtRef=\"3\" FromIID=\"3\" FromPin=\"1\"  ToElement=\"BUS\" ToExtRef=\"4\"", xml);
        }

        /// <summary>A project cabinet whose listing outgrows the pipe (many entries besides EZP.d) is still expanded and imported.</summary>
        [Fact]
        public void Import_ExpandsACabinetWithManyEntries()
        {
            string dez = Path.Combine(m_dir, "Plant.dez");
            WriteCab(dez, "EZP.d", Encoding.ASCII.GetBytes(string.Join("\n", Connected) + "\n"), blanks: 2000);
            RunHost("file:" + dez, "import");
            Assert.Contains("ID=\"Util1\"", File.ReadAllText(Path.Combine(m_dir, "DataEx_EZParser", "etapprj.xml")));
        }

        /// <summary>A motor fed through a breaker joins it with its own pin 0 to the breaker's pin toward it (1, its to side).</summary>
        [Fact]
        public void Import_JoinsAMotorToItsBreakerOnTheRightPins()
        {
            string dez = Path.Combine(m_dir, "Plant.dez");
            var project = Connected.Take(Connected.Length - 1).Concat(new[] { "<RECORD13>", "13", "7", "CB2", "0", "2", "8" })
                .Concat(ProtDevFields.Select(f => "0")).Concat(new[] { "<ENDRECORD>",
                "<RECORD5>", "nTable=5", "nAddress=8", "nName=Mtr1", "PARENTADDR=0", "ATOBUSREC=0", "ATOBRKR=7", "<ENDRECORD>", "</PlotDef>" });
            WriteCab(dez, "EZP.d", Encoding.ASCII.GetBytes(string.Join("\n", project) + "\n"));
            RunHost("file:" + dez, "import");
            Assert.Contains("FromElement=\"INDMOTOR\"  FromExtRef=\"8\" FromIID=\"8\" FromPin=\"0\"  ToElement=\"LVCB\" ToExtRef=\"7\" ToIID=\"7\" ToPin=\"1\"",
                File.ReadAllText(Path.Combine(m_dir, "DataEx_EZParser", "etapprj.xml")));
        }

        /// <summary>With Import TCC ticked and EZP.t in the project, the import writes each TCC as a star view of its devices.</summary>
        [Fact]
        public void ImportTcc_WritesTheProjectsTccsOnlyWhenTicked()
        {
            string dez = Path.Combine(m_dir, "Plant.dez");
            WriteCab(dez, "EZP.d", Encoding.ASCII.GetBytes(string.Join("\n", Connected) + "\n"),
                "EZP.t", Encoding.ASCII.GetBytes("<TCCS><TCC NAME=\"Main\"><DEVICE ADDRESS=\"6\" SHIFT=\"1\"/></TCC></TCCS>"));
            string xml = Path.Combine(m_dir, "DataEx_EZParser", "etapprj.xml");
            RunHost("file:" + dez, "import");
            Assert.DoesNotContain("STARVIEW", File.ReadAllText(xml));
            RunHost("file:" + dez, "tcc", "import");
            Assert.Contains("<STARVIEW ID=\"Main\" SelectList=\"F1\"", File.ReadAllText(xml));
        }

        /// <summary>
        /// Lib Map opens the mapping dialog with the project's fuses and breakers; Save writes SaveLibMapping.xml,
        /// OK writes the project XML, Cancel writes none; the saved mapping is applied on the next run.
        /// </summary>
        [Fact]
        public void LibMap_SavesTheMappingAndAppliesItOnTheNextRun()
        {
            string dez = Path.Combine(m_dir, "Plant.dez");
            WriteCab(dez, "EZP.d", Encoding.ASCII.GetBytes(string.Join("\n", Connected) + "\n"));
            string saved = Path.Combine(m_dir, "DataEx_EZParser", "SaveLibMapping.xml");
            string xml = Path.Combine(m_dir, "DataEx_EZParser", "etapprj.xml");

            RunHost("file:" + dez, "libmap", "map:save", "map:cancel");
            Assert.False(File.Exists(xml));
            string mapping = File.ReadAllText(saved);
            Assert.Contains("<Fuses><FUSE ", mapping);
            Assert.Contains("ID=\"F1\"", mapping);
            Assert.Contains("ID=\"CB1\"", mapping);

            // The user's choice kept in the saved mapping (a library manufacturer for F1).
            File.WriteAllText(saved, mapping.Replace("Manufacturer=\"0\"", "Manufacturer=\"Acme\""));
            RunHost("file:" + dez, "libmap", "map:tab=1", "map:row=0", "map:ok");
            Assert.Matches("<FUSE [^>]*Manufacturer=\"Acme\"[^>]*ID=\"F1\"", File.ReadAllText(xml));
            Assert.Matches("<FUSE [^>]*Manufacturer=\"Acme\"[^>]*ID=\"F1\"", File.ReadAllText(saved));
        }

        /// <summary>
        /// The fuse tab maps a fuse through the library-mapping rows to the device library (051): the matching entry's
        /// model, nearest kV, speed, first size and its ratings; selecting the fuse lists the library's choices.
        /// </summary>
        [Fact]
        public void FuseTab_MapsThroughTheLibraryAndListsItsChoices()
        {
            string lib = Path.Combine(m_dir, "lib.txt");
            File.WriteAllLines(lib, new[]
            {
                "[Fuse|ANSI|AC|Acme|K1|4.8|Fast|5]",
                "[Fuse|ANSI|AC|Acme|K1|15|Fast|10]", "interruptingka=50", "contamp=10", "tccmelt=M10",
                "[Fuse|ANSI|AC|Acme|K1|15|Fast|20]", "interruptingka=63",
                "[Fuse|ANSI|AC|Best|B2|0.6|Slow|30]"
            });
            NativeLib.LibraryFile = lib;
            var oldTable = Helper.FuseLibTable;
            Helper.FuseLibTable = new List<FuseEZPToEtapTable> { new FuseEZPToEtapTable { EzpMfr = "7", EzpType = "2", EzpStyle = "9", EtapMfr = "Acme", EtapModel = "K1", EtapKV = "13.8" } };
            var fuse = new EZFuse { nName = "F1", nAddress = "6", nTable = 15, S_Mfr_ID = "7", S_TYPE_ID = "2", S_STYLE_ID = "9" };
            var devices = new Hashtable { { "6", fuse } };
            var form = new System.Windows.Forms.Form();
            try
            {
                var ctrl = new FuseCtrl();
                form.Controls.Add(ctrl);
                form.Show();
                ctrl.SetFuseCtrl(devices, new Hashtable { { "6", fuse } });
                Assert.Equal("Acme", fuse.etFuse.Manufacturer);
                Assert.Equal("K1", fuse.etFuse.Model);
                Assert.Equal("15", fuse.etFuse.MaxkV);
                Assert.Equal("Fast", fuse.etFuse.Speed);
                Assert.Equal("10", fuse.etFuse.SizeID);
                Assert.Equal("50", fuse.etFuse.Interrupting);
                Assert.Equal("M10", fuse.TCCMel);

                var grid = (Syncfusion.Windows.Forms.Grid.GridControl)typeof(FuseCtrl).GetField("gridControlFuse", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ctrl);
                var rows = (System.Windows.Forms.DataGridView)typeof(FuseCtrl).GetField("dgvFuseEZ", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ctrl);
                rows.ClearSelection();
                rows.Rows[0].Selected = true;
                Assert.Equal(new[] { "Acme", "Best" }, grid.Model[3, 3].ChoiceList.Cast<string>());
                Assert.Equal("Acme", grid.Model[3, 3].Text);
                Assert.Equal(new[] { "4.8", "15" }, grid.Model[3, 5].ChoiceList.Cast<string>());
                Assert.Equal("15", grid.Model[3, 5].Text);
            }
            finally
            {
                form.Dispose();
                Helper.FuseLibTable = oldTable;
            }
        }

        /// <summary>
        /// The relay tab maps a relay through the RELAY sheet of the library-mapping workbook (project manufacturer to
        /// the library's) to the device library (051); selecting the relay reads its levels, pickups, delays and curves.
        /// </summary>
        [Fact]
        public void RelayTab_MapsThroughTheLibMappingSheetAndReadsTheLibraryEntry()
        {
            string lib = Path.Combine(m_dir, "lib.txt");
            File.WriteAllLines(lib, new[]
            {
                "[Relay|Acme|R1]", "functions=50,51T", "ioc.1.assign=ASN_P", "ioc.1.range=1,20,0.5", "delay.1.assign=ASN_P", "delay.1.range=0,1,0.01",
                "toc.1.assign=ASN_P", "toc.1.range=0.5,12,0.1", "tmdial.range=0.5,11,0.1", "curve.1.name=Very Inverse", "curve.1.func=51",
                "[Relay|Best|B7]", "functions=51T"
            });
            NativeLib.LibraryFile = lib;
            // A copy of the shipped mapping workbook with one RELAY row (below the sheet's three heading rows).
            string book = Path.Combine(m_dir, "libmap.xlsx");
            NPOI.XSSF.UserModel.XSSFWorkbook wb;
            using (var fs = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataExRes", "BrareTec_Lib_Mapping.xlsx")))
                wb = new NPOI.XSSF.UserModel.XSSFWorkbook(fs);
            var sheet = wb.GetSheet("RELAY");
            for (int r = 0; r <= 3; r++)
            {
                var row = sheet.GetRow(r) ?? sheet.CreateRow(r);
                string[] cells = r < 3 ? new[] { "h", "h", "h", "h", "h", "h" } : new[] { "4", "R1", "", "Acme", "R1", "" };
                for (int c = 0; c < cells.Length; c++) if (r == 3 || row.GetCell(c) == null) row.CreateCell(c).SetCellValue(cells[c]);
            }
            using (var fs = File.Create(book)) wb.Write(fs);
            var oldTable = Helper.RelayLibTable;
            var oldDict = new Dictionary<string, string>(Helper.SKMToETAPRelayMfrExcel_Dict);
            var form = new System.Windows.Forms.Form();
            try
            {
                new ExcelReader().ReadExcelToLibMapSmart(book, null);
                var relay = new EZUNIVERSALRELAY { nName = "R1", nAddress = "8", SMfrID = "4", STypeID = "R1" };
                var ctrl = new RelayCtrl();
                form.Controls.Add(ctrl);
                form.Show();
                ctrl.SetRelayCtrl(new Hashtable { { "8", relay } }, new Hashtable { { "8", relay } });
                Assert.Equal("Acme", relay.etUniversalRelay.Manufacturer);
                Assert.Equal("R1", relay.etUniversalRelay.Model);

                var rows = (System.Windows.Forms.DataGridView)typeof(RelayCtrl).GetField("dgvRelayEZ", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ctrl);
                rows.ClearSelection();
                rows.Rows[0].Selected = true;
                var grid = (Syncfusion.Windows.Forms.Grid.GridControl)typeof(RelayCtrl).GetField("gridControlRelay", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ctrl);
                Assert.Equal(new[] { "Acme", "Best" }, grid.Model[3, (int)PropertyType.Manufracturer].ChoiceList.Cast<string>());
                Assert.Equal("Acme", grid.Model[3, (int)PropertyType.Manufracturer].Text);
                // The library's one OC level, its curve (GetCurveCollection) and phase instantaneous pickup range (GetIOCPkups).
                Assert.Equal("OC1", grid.Model[3, (int)PropertyType.OCLevel].Text);
                Func<string, System.Windows.Forms.ComboBox> combo = n => (System.Windows.Forms.ComboBox)typeof(RelayCtrl).GetField(n, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ctrl);
                Assert.Equal(new object[] { "Very Inverse" }, combo("cmbOCCurveType").Items.Cast<object>());
                Assert.Equal(new object[] { "1 - 20" }, combo("cmbInstnPickupRange1").Items.Cast<object>());
            }
            finally
            {
                form.Dispose();
                Helper.RelayLibTable = oldTable;
                Helper.SKMToETAPRelayMfrExcel_Dict.Clear();
                foreach (var kv in oldDict) Helper.SKMToETAPRelayMfrExcel_Dict[kv.Key] = kv.Value;
            }
        }

        /// <summary>
        /// A relay's library defaults give only the library's instantaneous and time overcurrent levels those parts, carry
        /// the instantaneous pickup beside its range, and can be loaded again (a model chosen anew).
        /// </summary>
        [Fact]
        public void RelayDefaults_FollowTheLibrarysLevelCountsAndLoadAgain()
        {
            string lib = Path.Combine(m_dir, "lib.txt");
            File.WriteAllLines(lib, new[]
            {
                "[Relay|Acme|R2]", "functions=50,51T", "toclevels=2", "ioclevels=1", "ioc.1.assign=ASN_P", "ioc.1.range=1,20,0.5",
                "delay.1.assign=ASN_P", "delay.1.range=0,1,0.01", "toc.1.assign=ASN_P", "toc.1.range=0.5,12,0.1", "tmdial.range=0.5,11,0.1",
                "curve.1.name=Very Inverse", "curve.1.func=51",
                "[Relay|Acme|R3]", "functions=50,51T", "toclevels=1", "ioclevels=2", "ioc.1.assign=ASN_P", "ioc.1.range=1,20,0.5",
                "toc.1.assign=ASN_P", "toc.1.range=0.5,12,0.1", "tmdial.range=0.5,11,0.1", "curve.1.name=Very Inverse", "curve.1.func=51"
            });
            NativeLib.LibraryFile = lib;

            // The protective-device mapping's relay (ETapRelay): two time levels, one instantaneous level.
            var relay = new ETapRelay { Mfr = "Acme", Model = "R2", TypeFunction = "OC" };
            relay.SetDefaultRelayProperty();
            relay.SetDefaultRelayProperty();
            Assert.Equal(2, relay.RelayOCLevelProperty.Count);
            Assert.True(relay.GetInstnBool(0, OCRFunction.Phase));
            Assert.Equal("1 - 20", relay.GetInstnPickupRange(0, OCRFunction.Phase));
            Assert.Equal("1", relay.GetInstnPickup(0, OCRFunction.Phase));
            Assert.True(relay.GetOverCurrentBool(1, OCRFunction.Phase));
            Assert.False(relay.GetInstnBool(1, OCRFunction.Phase));

            // The relay tab's mapping (RelayAutoMapping) of an imported relay: one time level, two instantaneous levels.
            var ezRelay = new EZUNIVERSALRELAY { nName = "R", nAddress = "8", TypeFunction = "OC" };
            ezRelay.etUniversalRelay.Manufacturer = "Acme";
            ezRelay.etUniversalRelay.Model = "R3";
            var mapping = new RelayAutoMapping(ezRelay, new VelneNia.NORRITIXData());
            mapping.SetDefaultRelayProperty(ezRelay);
            Assert.Equal(2, ezRelay.RelayOCLevelProperty.Count);
            Assert.True(mapping.GetInstnBool(1, OCRFunction.Phase));
            Assert.True(mapping.GetOverCurrentBool(0, OCRFunction.Phase));
            Assert.False(mapping.GetOverCurrentBool(1, OCRFunction.Phase));
        }

        /// <summary>
        /// A solid-state breaker maps each setting into its own function's field; a thermal-magnetic breaker (trip code
        /// 2) is mapped through the thermal-magnetic sheet to the library.
        /// </summary>
        [Fact]
        public void LvcbAutoMapping_FillsEachFunctionsOwnSettingsAndMapsThermalMagneticTrips()
        {
            string lib = Path.Combine(m_dir, "lib.txt");
            File.WriteAllLines(lib, new[]
            {
                "[TripSS|Acme|SS1|800]", "lt.type=CONTINUOUS", "lt.range=0.5,1,0.05", "lt.bandtype=CONTINUOUS", "lt.bandrange=2,24,1",
                "st.type=CONTINUOUS", "st.range=1.5,10,0.5", "st.bandtype=CONTINUOUS", "st.bandrange=0.1,0.5,0.1",
                "inst.type=CONTINUOUS", "inst.range=2,15,1", "gnd.type=CONTINUOUS", "gnd.range=0.2,0.6,0.1",
                "gnd.bandtype=CONTINUOUS", "gnd.bandrange=0.1,0.5,0.1",
                "[TripTM|Best|TM1|100]", "thermal.values=80,100", "magnetic.type=ADJ", "magnetic.range=5,10"
            });
            NativeLib.LibraryFile = lib;
            var oldSst = Helper.LVCBSSTLibTable;
            var oldTm = Helper.LVCBTMLibTable;
            Helper.LVCBSSTLibTable = new List<LVCBEZPToEtapTable> { new LVCBEZPToEtapTable { EzpMfr = "1", EzpType = "2", EzpStyle = "3", EtapMfr = "Acme", EtapModel = "SS1" } };
            Helper.LVCBTMLibTable = new List<LVCBEZPToEtapTable> { new LVCBEZPToEtapTable { EzpMfr = "4", EzpType = "5", EzpStyle = "6", EtapMfr = "Best", EtapModel = "TM1" } };
            try
            {
                var sst = new EZLvcb { STripMfr = "1", S_Trip_Type = "2", S_Trip_Style = "3", RDatSensor = "800", CTripALVENEX = "0",
                    R_Dat_LTPU_Setting = "0.8", R_Dat_LTPU_Ltband = "4", R_Dat_STPU_Pickup = "3", S_Dat_STPU_Delay = "0.2",
                    R_Dat_Inst = "8", R_Dat_GfPickup = "0.4", S_Dat_GfDelay = "0.3" };
                new LVCBAutoMapping(sst, new VelneNia.NORRITIXData()).AutoMapping();
                Assert.Equal("3", sst.etLvcb.SstPhSTPickup);
                Assert.Equal("8", sst.etLvcb.SstPhInstPickup);
                Assert.Equal("4", sst.etLvcb.SstPhLTBand);
                Assert.Equal("0.3", sst.etLvcb.SstGrdBand);

                var tm = new EZLvcb { STripMfr = "4", S_Trip_Type = "5", S_Trip_Style = "6", RDatSensor = "100", CTripALVENEX = "2",
                    R_Dat_LTPU_Setting = "90", R_Dat_Inst = "7" };
                new LVCBAutoMapping(tm, new VelneNia.NORRITIXData()).AutoMapping();
                Assert.Equal("Best", tm.etLvcb.TripDeviceMFR);
                Assert.Equal("TM1", tm.etLvcb.TripDeviceModel);
                Assert.Equal("100", tm.etLvcb.TripDeviceSizeID);
                Assert.Equal("7", tm.etLvcb.ThermalMagMagTrip);
            }
            finally
            {
                Helper.LVCBSSTLibTable = oldSst;
                Helper.LVCBTMLibTable = oldTm;
            }
        }

        /// <summary>
        /// An MCP magnetic pickup typed outside its continuous range is put back to the nearer end of the range, and
        /// that pickup is the one the breaker's record keeps.
        /// </summary>
        [Fact]
        public void LvcbMcpPickup_OutsideTheRange_TakesTheNearerBoundAndStoresIt()
        {
            using (var ctrl = new LVCBCtrl())
            {
                var lvcb = new EZLvcb();
                typeof(LVCBCtrl).GetField("m_ezLVCB", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(ctrl, lvcb);
                Func<string, System.Windows.Forms.TextBox> box = n => (System.Windows.Forms.TextBox)typeof(LVCBCtrl).GetField(n, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ctrl);
                Action validate = () => typeof(LVCBCtrl).GetMethod("txtMcpMagneticTrip_Validating", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(ctrl, new object[] { box("txtMcpMagneticTrip"), new System.ComponentModel.CancelEventArgs() });
                box("txtMcpMagneticTripRange").Text = "5-10";
                box("txtMcpMagneticTrip").Text = "3";
                validate();
                Assert.Equal("5", box("txtMcpMagneticTrip").Text);
                box("txtMcpMagneticTrip").Text = "12";
                validate();
                Assert.Equal("10", box("txtMcpMagneticTrip").Text);
                Assert.Equal("10", lvcb.etLvcb.McpPickup);
            }
        }

        /// <summary>
        /// A bus record that ends before its parent address, a fuse with an empty graphics value and a lumped load whose
        /// graphics hold only X: the import still writes each of them, the load with its bus kV.
        /// </summary>
        [Fact]
        public void Import_KeepsDevicesWhoseRecordsLackValues()
        {
            string dez = Path.Combine(m_dir, "Plant.dez");
            var project = Connected.Take(Connected.Length - 1).Concat(new[] { "GRAPHICS0=",
                "<RECORD2>", "2", "7", "Bus5", "<ENDRECORD>",
                "<RECORD9>", "nTable=9", "nAddress=20", "nName=Load1", "PARENTADDR=0", "ATOBUSREC=2", "ATOBRKR=0", "<ENDRECORD>", "GRAPHICS0=0A000000",
                "</PlotDef>" });
            WriteCab(dez, "EZP.d", Encoding.ASCII.GetBytes(string.Join("\n", project) + "\n"));
            RunHost("file:" + dez, "import");
            string xml = File.ReadAllText(Path.Combine(m_dir, "DataEx_EZParser", "etapprj.xml"));
            Assert.Contains("ID=\"Bus5\"", xml);
            Assert.Matches("<FUSE [^>]*ID=\"F1\"", xml);
            Assert.Matches("<LUMPEDLOAD KV=\"0.48\"[^>]*ID=\"Load1\"", xml);
        }

        /// <summary>
        /// A breaker whose from side has no location is placed beside its to-side bus (length 60 once converted),
        /// moving off a bus that already stands there.
        /// </summary>
        [Fact]
        public void Import_PlacesABreakerBesideItsOnlyLocatedBus()
        {
            string dez = Path.Combine(m_dir, "Plant.dez");
            // Graphics entries are little-endian hex: X, Y, six more, then the bus length (Bus1: 1000, 1000, length 120).
            var project = new[]
            {
                "<PlotDef>", "Plant study", "</PlotDef>",
                "<RECORD2>", "nTable=2", "nAddress=1", "nName=Bus1", "PARENTADDR=0", "RBASEKV=13.8", "<ENDRECORD>",
                "GRAPHICS0=E8030000E8030000" + string.Concat(Enumerable.Repeat("00000000", 6)) + "78000000",
                "<RECORD2>", "2", "2", "Bus2", "0", "0.48", "<ENDRECORD>", "GRAPHICS0=FC030000C0030000",
                "<RECORD2>", "2", "3", "Bus3", "0", "0.48", "<ENDRECORD>", "GRAPHICS0=D0070000D0070000",
                "<RECORD2>", "2", "4", "Bus4", "0", "0.48", "<ENDRECORD>", "GRAPHICS0=B80B0000B80B0000",
                "<RECORD13>", "nTable=13", "nAddress=5", "nName=CB1", "PARENTADDR=0", "AFROMBUSREC=0", "ATOBUSREC=1" }
                .Concat(ProtDevFields).Concat(new[] { "<ENDRECORD>", "</PlotDef>" });
            WriteCab(dez, "EZP.d", Encoding.ASCII.GetBytes(string.Join("\n", project) + "\n"));
            RunHost("file:" + dez, "import");
            string xml = File.ReadAllText(Path.Combine(m_dir, "DataEx_EZParser", "etapprj.xml"));
            Assert.Matches("<LVCB [^>]*ID=\"CB1\"", xml);
            Assert.Contains("FromElement=\"LVCB\"  FromExtRef=\"5\" FromIID=\"5\" FromPin=\"0\"  ToElement=\"BUS\" ToExtRef=\"1\"", xml);
        }

        /// <summary>
        /// A utility given by short-circuit MVA and X/R ratios gets the zero-sequence impedance that solves its one-phase
        /// duty; a motor given by full-load amps gets its horsepower through power factor and efficiency, and a motor given
        /// by horsepower alone gets a kVA from its derived current.
        /// </summary>
        [Fact]
        public void Import_DerivesTheUtilitysZeroSequenceAndTheMotorsRatings()
        {
            string dez = Path.Combine(m_dir, "Plant.dez");
            var project = Project.Take(Project.Length - 1).Concat(new[]
            {
                "<RECORD3>", "nTable=3", "nAddress=10", "nName=Util1", "PARENTADDR=0", "ATOBUSREC=1", "ATOBRKR=0",
                "CFAULTDUTYUNIT=0", "R3PHASEMVA=500", "R3PHASEXRRATIO=10", "RSLGMVA=400", "RSLGXRRATIO=1", "<ENDRECORD>",
                "<RECORD5>", "nTable=5", "nAddress=8", "nName=Mtr1", "PARENTADDR=0", "ATOBUSREC=2", "ATOBRKR=0",
                "RFLA=120", "RHP=0", "RKv=0.46", "RPFACTOR=0.85", "REFFICIENCY=0.9", "CUNIT=0", "<ENDRECORD>",
                "<RECORD5>", "5", "9", "Mtr2", "0", "2", "0", "0", "100", "0.46", "0.85", "0.9", "0", "<ENDRECORD>", "</PlotDef>"
            });
            WriteCab(dez, "EZP.d", Encoding.ASCII.GetBytes(string.Join("\n", project) + "\n"));
            RunHost("file:" + dez, "import");
            string xml = File.ReadAllText(Path.Combine(m_dir, "DataEx_EZParser", "etapprj.xml"));
            // |2Z1 + Z0|² = 100/400 with X0/R0 = 1: Z0 = 0.0859 + j0.0859 pu (8.59 %).
            Assert.Matches("<UTIL [^>]*ZeroX=\"8\\.59", xml);
            // √3 · 120 A · 0.46 kV · 0.85 · 0.9 / 0.7457 = 98.08 hp.
            Assert.Matches("<INDMOTOR [^>]*HP=\"98\\.08[^>]*ID=\"Mtr1\"", xml);
            // 100 hp · 0.7457 / (0.85 · 0.9) = 97.48 kVA.
            Assert.Matches("<INDMOTOR [^>]*MVA=\"97\\.47[^>]*ID=\"Mtr2\"", xml);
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

        /// <summary>
        /// A file with a second table-layout record of a type and a value line without '=' is read to its end.
        /// </summary>
        [Fact]
        public void Reader_ReadsARepeatedTableLayoutAndALineWithoutValue()
        {
            string file = Path.Combine(m_dir, "EZP.d");
            File.WriteAllLines(file, Project.Take(Project.Length - 1).Concat(new[]
            {
                "<RECORD2>", "nTable=2", "nAddress=5", "nName=Bus5", "PARENTADDR=0", "RBASEKV=4.16", "RNOMINAL", "<ENDRECORD>", "</PlotDef>"
            }));
            using (var reader = new EZPowerReader())
            {
                reader.ReadFile(file);
                var names = (Hashtable)reader.compPropHT[EZPRecord.RECORD2];
                Assert.Equal("4.16", ((Hashtable)reader.compHT["2|5|Bus5"])[names[Helper.RBASEKV]]);
                Assert.Equal(4, reader.compHT.Count);
            }
        }

        /// <summary>The library-mapping workbook is read when a sheet the mapping names is missing from it.</summary>
        [Fact]
        public void LibMappingWorkbook_IsReadWithoutOneOfItsSheets()
        {
            string book = Path.Combine(m_dir, "libmap.xlsx");
            NPOI.XSSF.UserModel.XSSFWorkbook wb;
            using (var fs = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataExRes", "BrareTec_Lib_Mapping.xlsx")))
                wb = new NPOI.XSSF.UserModel.XSSFWorkbook(fs);
            wb.RemoveSheetAt(wb.GetSheetIndex("RELAY"));
            using (var fs = File.Create(book)) wb.Write(fs);
            var old = Tuple.Create(Helper.FuseLibTable, Helper.LVCBSSTLibTable, Helper.LVCBNONSSTLibTable, Helper.LVCBTMLibTable, Helper.RelayLibTable);
            Helper.RelayLibTable = null;
            try
            {
                new ExcelReader().ReadExcelToLibMapSmart(book, null);
                Assert.Empty(Helper.RelayLibTable);
                Assert.NotNull(Helper.FuseLibTable);
            }
            finally
            {
                Helper.FuseLibTable = old.Item1;
                Helper.LVCBSSTLibTable = old.Item2;
                Helper.LVCBNONSSTLibTable = old.Item3;
                Helper.LVCBTMLibTable = old.Item4;
                Helper.RelayLibTable = old.Item5;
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

        /// <summary>A setting equal in value to a library step written otherwise maps to that step's own text.</summary>
        [Fact]
        public void AutoMapping_TakesTheLibraryStepsOwnText()
        {
            Assert.Equal("0.50", new AutoMappingFunc().GetNearestValueFromList(new List<string> { "0.50", "1.00" }, "0.5"));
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

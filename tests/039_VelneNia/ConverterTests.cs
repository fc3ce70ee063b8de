using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VelneNia;
using Xunit;

namespace VelneNia.Tests
{
    public class ConverterTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "velnenia_" + Guid.NewGuid().ToString("N"));
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public ConverterTests()
        {
            Directory.CreateDirectory(m_dir);
            File.WriteAllText(Path.Combine(m_dir, "OBJECTS.IDX"), "idx");
            File.WriteAllText(Path.Combine(m_dir, "Plant.prj"), "project");
            File.WriteAllBytes(Path.Combine(m_dir, "Small.drw"), new byte[100]);
            File.WriteAllBytes(Path.Combine(m_dir, "Large.drw"), new byte[300]);
        }

        public void Dispose() { try { Directory.Delete(m_dir, true); } catch { } }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The converter as DoConversion.Convert makes it (the arguments go to the utilities' ProcessArgs); its version
        /// check, which refuses when another process of the same name runs, is left out.
        /// </summary>
        private frmPTWETAPDataXchange OpenConverter()
        {
            var uc = new frmPTWETAPDataXchange();
            uc.Args = new List<string> { "-d" + m_dir, "-nPlant.xml", "-x", "-h0", "-b", "-cSKM70", "-p" };
            uc.GU.ProcessArgs(uc.Args.ToArray());
            uc.SkmVersionStr = "SKM70";
            return uc;
        }

        /// <summary>What the project browse does with the chosen file: OBJECTS.IDX and the folder's drawings, the largest the main one.</summary>
        private void ChooseProject(frmPTWETAPDataXchange uc)
        {
            string prj = Path.Combine(m_dir, "Plant.prj");
            Type t = typeof(frmPTWETAPDataXchange);
            uc.SkmProjectIDXFile = (string)t.GetMethod("GetIdxFile", Any).Invoke(uc, new object[] { prj });
            uc.SkmProjectFilePath = prj;
            uc.GU.ProjectName = "Plant.xml";
            uc.GU.NORRITIXProjectDir = m_dir;
            t.GetField("m_ProjectPath", Any).SetValue(uc, m_dir);
            var lv = Find<ListView>(uc, "lvDrawFile");
            foreach (string drw in (List<string>)t.GetMethod("GetDRWFile", Any).Invoke(uc, new object[] { prj }))
            {
                var item = new ListViewItem();
                item.SubItems.Add(drw);
                lv.Items.Add(item);
            }
            uc.SkmMainDrawFilePath = lv.Items[0].SubItems[1].Text;
        }

        [Fact]
        public void Import_ParserWritesTheMainAndStarXmlWithTheMainDrawing()
        {
            var uc = OpenConverter();
            var host = new Form();
            try
            {
                host.Controls.Add(uc);
                host.Show();
                ChooseProject(uc);
                Find<CheckBox>(uc, "chkTccToStar").Checked = true;
                // The job ends when the plug-in closes the main window through Win32 (GetParent).
                var end = Assert.ThrowsAny<Exception>(() => Find<Button>(uc, "btnImport").PerformClick());
                Assert.Contains("GetParent", end.Message);
            }
            finally
            {
                host.Close();
                host.Dispose();
            }
            string main = File.ReadAllText(Path.Combine(m_dir, "Plant_NORRITIX.xml"));
            Assert.Contains("Plant.prj", main);
            Assert.Contains("tccImport=\"1\"", main);
            // Every listed drawing goes to the parser, the largest as the main one.
            Assert.Contains("Large.drw\" main=\"1\"", main);
            Assert.Contains("Small.drw\" main=\"0\"", main);
            Assert.True(File.Exists(Path.Combine(m_dir, "PlantStar.xml")));
        }

        [Fact]
        public void Import_WithoutAProject_StopsAtTheInputCheck()
        {
            var uc = OpenConverter();
            // No project chosen: Import stops at the input check, before the parser is handed anything.
            Find<Button>(uc, "btnImport").PerformClick();
            Assert.False(File.Exists(Path.Combine(m_dir, "Plant_NORRITIX.xml")));
            uc.Dispose();
        }

        /// <summary>One fuse of the parser's device list, with every column the fuse tab reads.</summary>
        private string WriteProtXml()
        {
            string path = Path.Combine(m_dir, "ptwprot.xml");
            var props = new Dictionary<string, string>
            {
                { "COMPID", "F1" }, { "MFR", "Acme" }, { "MODEL", "CLE" }, { "TYPE", "Fuse" }, { "DESC", "Time Lag 600V" },
                { "VOLT", "600 V" }, { "KVMAX", "0.6" }, { "SIZE", "100A" }, { "TCCNO", "1" }, { "INTERRUPTIN", "200 kA" },
                { "IMAGE", "" }, { "NADDRESS", "1" }, { "NULL", "" }
            };
            File.WriteAllText(path, "<?xml version=\"1.0\"?><ProtectiveDevices><FUSE name=\"F1\" function=\"Fuse1\">" +
                string.Concat(props.Select(p => "<Property key=\"" + p.Key + "\" value=\"" + p.Value + "\"/>")) +
                "</FUSE></ProtectiveDevices>");
            return path;
        }

        private static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        [Fact]
        public void MappingDialog_ListsTheParsersDevicesSavesTheMappingAndImports()
        {
            string prot = WriteProtXml();
            string saved = Path.Combine(m_dir, "SaveMappingData.xml");
            var gu = new TELTERIX.NortaNo();
            var dataEx = new DataEx { m_ProjectPath = m_dir, m_GU = gu };
            string lookups = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataExRes", "SkmToNorritixLookupTables.xlsx");
            var dlg = new ProtDeviceMapping(prot, lookups, dataEx, gu, saved, "Plant", "") { SaveMappingDataFile = saved };
            try
            {
                // Load reads the lookups, fills the three tabs and writes the log; it ends by opening the log with the
                // shell (a Win32 call here).
                var end = Assert.Throws<TargetInvocationException>(() =>
                    typeof(ProtDeviceMapping).GetMethod("Event_ProtDeviceMapping_Load", Any).Invoke(dlg, new object[] { dlg, EventArgs.Empty }));
                Assert.IsType<System.ComponentModel.Win32Exception>(end.InnerException);
                var fuses = dlg.fuseUC.FuseMapping_Dict;
                Assert.Equal("F1", Assert.Single(fuses).Key.PtwDevName);
                Assert.Contains("F1", File.ReadAllText(Path.Combine(m_dir, "LogFile.txt")));

                // Save, then OK (the dialog is not shown, so its buttons' handlers are called as the clicks would).
                Click(dlg, "Event_btnSave_Click");
                Assert.Contains("PtwDevName=\"F1\"", File.ReadAllText(saved));
                Click(dlg, "btnOK_Click");
                Assert.True(dlg.IsImport);
            }
            finally
            {
                gu.HideProgress();
                dlg.Dispose();
            }
        }

        [Fact]
        public void LibMapping_KeepsTheDeviceListPlacedInTheProjectFolder()
        {
            string prot = WriteProtXml(), devices = File.ReadAllText(prot);
            var uc = OpenConverter();
            var host = new Form();
            // Closes what the job opens: the mapping dialog, and the box telling that the lookup workbook is not
            // beside the test runner (the dialog's own job is tested by MappingDialog_ListsTheParsersDevicesSavesTheMappingAndImports).
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != host).ToList()) f.Close(); };
            try
            {
                host.Controls.Add(uc);
                host.Show();
                ChooseProject(uc);
                timer.Start();
                Find<Button>(uc, "btnLibMapping").PerformClick();
            }
            finally
            {
                timer.Dispose();
                host.Close();
                host.Dispose();
            }
            Assert.Equal(devices, File.ReadAllText(prot));
        }

        [Fact]
        public void MappingFile_IsReadBackForItsProjectOnly()
        {
            string path = Path.Combine(m_dir, "SaveMappingData.xml");
            var ptw = new PTWFuse { PtwDevID = "F1", PtwDevName = "F1", PtwMfr = "Acme", PtwModel = "CLE", PtwFunction = "Fuse1", PtwType = "Fuse" };
            var lib = new ETapFuse { Mfr = "LibMaker", Model = "LibModel" };
            lib.DeviceMapped = DevMapped.FullyMapped;
            new MappingDevXml(path, new TELTERIX.NortaNo(), "Plant").CreateDevMappingXml(
                new Dictionary<PTWFuse, ETapFuse> { { ptw, lib } }, new Dictionary<PTWLVCB, ETapLVCB>(), new Dictionary<PTWRelay, IxnoVex.ETapRelay>());

            var reader = new MappedFuseDevReader(path, "Plant");
            Assert.True(reader.ReadXmlToDict());
            var pair = Assert.Single(reader.FuseDict);
            Assert.Equal("F1", pair.Key.PtwDevName);
            // The library maker and model come back as the fuse's library properties, which the fuse tab shows.
            Assert.Equal("LibMaker", pair.Value.GetFusePropertyValue(NORRITIXFuseXmlProp.MeltingMfr));
            Assert.Equal("LibModel", pair.Value.GetFusePropertyValue(NORRITIXFuseXmlProp.MeltingModel));
            Assert.Equal(DevMapped.FullyMapped, pair.Value.DeviceMapped);
            // A mapping saved for another project is not taken.
            Assert.False(new MappedFuseDevReader(path, "Other").ReadXmlToDict());
        }

        [Fact]
        public void MappingLogXml_PartiallyMappedBreaker_WritesEachTripSettingOnce()
        {
            foreach (var trip in new[] { new { Type = LVCBTripDevType.LTD_SolidState, Setting = NorritixLVCBXmlElem.SstPhLTPickup },
                                         new { Type = LVCBTripDevType.LTD_ElectroMechanical, Setting = NorritixLVCBXmlElem.SstPhLTPickup },
                                         new { Type = LVCBTripDevType.LTD_MCP, Setting = NorritixLVCBXmlElem.McpPickup },
                                         new { Type = LVCBTripDevType.LTD_ThermalMagnetic, Setting = NorritixLVCBXmlElem.ThermalMagThermalTrip } })
            {
                string log = Path.Combine(m_dir, trip.Type + ".xml");
                var etap = new ETapLVCB { DeviceID = "B1", TripDevType = IxnoVex.Helper.LVCBTripDevDict[trip.Type] };
                etap.DeviceMapped = DevMapped.PartiallyMapped;
                var lvcbs = new Dictionary<PTWLVCB, ETapLVCB> { { new PTWLVCB { PtwDevName = "B1", LTPU = "0.8" }, etap } };
                var logXml = new MappingLogXml(log);
                logXml.CreateFuseLogXml(new Dictionary<PTWFuse, ETapFuse>(), lvcbs, new Dictionary<PTWRelay, IxnoVex.ETapRelay>());
                logXml.CloseXmlFile();
                string name = IxnoVex.Helper.EtapLVCBXmlElem_Dict[trip.Setting];
                var breaker = System.Xml.Linq.XElement.Load(log).Element("PartiallyMappedElement").Element("LVCB");
                Assert.Single(breaker.Elements("Property"), e => (string)e.Attribute("Name") == name || (string)e.Attribute("Name_Old") == name);
            }
        }

        [Fact]
        public void MappingFile_ReadBack_LogListsTheNotMappedFuseByName()
        {
            string path = Path.Combine(m_dir, "SaveMappingData.xml"), log = Path.Combine(m_dir, "LogFile.txt");
            // A mapping edited in the fuse grid is saved without the fuse's name on the library side.
            var ptw = new PTWFuse { PtwDevName = "F2", PtwMfr = "Nobody", PtwModel = "XX", PtwFunction = "Fuse1", PtwType = "Fuse" };
            new MappingDevXml(path, new TELTERIX.NortaNo(), "Plant").CreateDevMappingXml(new Dictionary<PTWFuse, ETapFuse> { { ptw, new ETapFuse() } },
                new Dictionary<PTWLVCB, ETapLVCB>(), new Dictionary<PTWRelay, IxnoVex.ETapRelay>());

            var reader = new MappedFuseDevReader(path, "Plant");
            Assert.True(reader.ReadXmlToDict());
            new MappingLogXml(log).CreateFuseLogTxt(reader.FuseDict, new Dictionary<PTWLVCB, ETapLVCB>(), new Dictionary<PTWRelay, IxnoVex.ETapRelay>());
            Assert.Contains("Not Mapped Elements:\nLVCBs :\nFuses :\n\tF2\nRelays :", File.ReadAllText(log).Replace("\r", ""));
        }

        [Fact]
        public void MappingLogXml_TextThenXmlOnOneLogger_ListsEachDeviceOnce()
        {
            string log = Path.Combine(m_dir, "Log.xml");
            var fuses = new Dictionary<PTWFuse, ETapFuse> { { new PTWFuse { PtwDevName = "F1" }, new ETapFuse { DeviceID = "F1", DeviceMapped = DevMapped.NotMapped } } };
            var logger = new MappingLogXml(log);
            logger.CreateFuseLogTxt(fuses, new Dictionary<PTWLVCB, ETapLVCB>(), new Dictionary<PTWRelay, IxnoVex.ETapRelay>());
            logger.CreateFuseLogXml(fuses, new Dictionary<PTWLVCB, ETapLVCB>(), new Dictionary<PTWRelay, IxnoVex.ETapRelay>());
            logger.CloseXmlFile();
            Assert.Single(System.Xml.Linq.XElement.Load(log).Element("NotMappedElement").Elements("Fuse"));
        }

        [Fact]
        public void DeviceList_WrittenWithoutWhitespace_EveryDeviceIsRead()
        {
            // The parser's device list in one line: each device directly follows the one before it.
            string path = Path.Combine(m_dir, "ptwprot.xml");
            File.WriteAllText(path, "<?xml version=\"1.0\"?><ProtectiveDevices>" +
                "<FUSE name=\"F1\" function=\"Fuse1\"/><FUSE name=\"F2\" function=\"Fuse2\"/><FUSE name=\"F3\" function=\"Fuse1\"/><FUSE name=\"F4\" function=\"Fuse1\"/>" +
                "<LVCB name=\"B1\" function=\"LV1\"/><LVCB name=\"B2\" function=\"LV2\"/><LVCB name=\"B3\" function=\"LV1\"/><LVCB name=\"B4\" function=\"LV1\"/>" +
                "<RELAY name=\"R1\" function=\"OC1\"/><RELAY name=\"R2\" function=\"OC2\"/><RELAY name=\"R3\" function=\"OC1\"/><RELAY name=\"R4\" function=\"OC1\"/>" +
                "</ProtectiveDevices>");
            Assert.Equal(new[] { "Fuse1", "Fuse2" }, FuseProtXmlReader.ReadFunctionProtFuse(path));
            Assert.Equal(new[] { "F1", "F3", "F4" }, FuseProtXmlReader.ReadProtFuse("Fuse1", path).Select(d => ((SkmProtFuse)d).DeviceID));
            Assert.Equal(new[] { "LV1", "LV2" }, LVCBProtXmlReader.ReadFunctionProtLVCB(path));
            Assert.Equal(new[] { "B1", "B3", "B4" }, LVCBProtXmlReader.ReadProtLVCB("LV1", path).Select(d => ((SkmProtLVCB)d).DeviceID));
            Assert.Equal(new[] { "OC1", "OC2" }, RelayProtXmlReader.ReadFunctionProtRelay(path));
            Assert.Equal(new[] { "R1", "R3", "R4" }, RelayProtXmlReader.ReadProtRelay("OC1", path).Select(d => ((SkmProtRelay)d).DeviceID));
        }

        [Fact]
        public void MappingFile_FuseWithoutAType_IsReadBack()
        {
            string path = Path.Combine(m_dir, "SaveMappingData.xml");
            // The device list gives the fuse no TYPE, so it is saved with an empty type.
            var ptw = new PTWFuse { PtwDevName = "F1", PtwMfr = "Acme", PtwModel = "CLE", PtwFunction = "Fuse1", PtwType = "" };
            new MappingDevXml(path, new TELTERIX.NortaNo(), "Plant").CreateDevMappingXml(new Dictionary<PTWFuse, ETapFuse> { { ptw, new ETapFuse() } },
                new Dictionary<PTWLVCB, ETapLVCB>(), new Dictionary<PTWRelay, IxnoVex.ETapRelay>());

            var reader = new MappedFuseDevReader(path, "Plant");
            Assert.True(reader.ReadXmlToDict());
            Assert.Equal("F1", Assert.Single(reader.FuseDict).Key.PtwDevName);
        }

        [Fact]
        public void LibraryRelay_WithMoreTimeThanInstantaneousLevels_OnlyTheLibrarysLevelsGetEachPart()
        {
            string lib = Path.Combine(m_dir, "lib.txt");
            File.WriteAllLines(lib, new[] { "[Relay|Acme|R1]", "functions=50,51T", "toclevels=2", "ioclevels=1" });
            string old = NativeLib.LibraryFile;
            try
            {
                NativeLib.LibraryFile = lib;
                var ocr = new DraleLix.CManagedLibAccOCR { mfr = "Acme", model = "R1" };
                Assert.Equal(DraleLix.LibAccResult.Succeeded, ocr.ApplyLibData());
                var relay = new NorriTixLibRelay { Ocr = ocr };
                // Two levels: both time overcurrent, only the first instantaneous.
                Assert.Equal(new[] { true, true }, relay.RelayOCLevels.Select(l => l.Phase.IsOverCurrent));
                Assert.Equal(new[] { true, false }, relay.RelayOCLevels.Select(l => l.Phase.IsInstantn));
            }
            finally
            {
                NativeLib.LibraryFile = old;
            }
        }

        /// <summary>
        /// Two breakers saved with a long-time pickup beyond their library trip's range (0.5 to 1), one on an
        /// electromechanical trip, one on a solid-state trip: selecting each on the breaker tab shows the range's
        /// largest pickup, and the panel loads.
        /// </summary>
        [Fact]
        public void BreakerTab_PickupSavedBeyondTheLibraryRange_LoadsAtTheRangeLimit()
        {
            string lib = Path.Combine(m_dir, "lib.txt");
            File.WriteAllLines(lib, new[] { "[TripEM|Acme|EM1|100]", "lt.type=CONTINUOUS", "lt.range=0.5,1,0.05",
                "[TripSS|Acme|SS1|800]", "lt.type=CONTINUOUS", "lt.range=0.5,1,0.05" });
            string prot = Path.Combine(m_dir, "ptwprot.xml"), saved = Path.Combine(m_dir, "SaveMappingData.xml");
            var props = Enum.GetNames(typeof(LVCBCol)).ToDictionary(n => n, n => "");
            props["MFR"] = "Maker";
            props["MODEL"] = "M";
            File.WriteAllText(prot, "<?xml version=\"1.0\"?><ProtectiveDevices>" + string.Concat(new[] { "B1", "B2" }.Select(b =>
                "<LVCB name=\"" + b + "\" function=\"LV1\">" + string.Concat(props.Select(p => "<Property key=\"" + p.Key + "\" value=\"" + p.Value + "\"/>")) + "</LVCB>")) +
                "</ProtectiveDevices>");
            var mapped = new Dictionary<PTWLVCB, ETapLVCB>();
            foreach (var b in new[] { new { Name = "B1", Type = LVCBTripDevType.LTD_ElectroMechanical, Model = "EM1", ID = "100", Pickup = NorritixLVCBXmlElem.ElectroMechLTPickup },
                                      new { Name = "B2", Type = LVCBTripDevType.LTD_SolidState, Model = "SS1", ID = "800", Pickup = NorritixLVCBXmlElem.SstPhLTPickup } })
            {
                var etap = new ETapLVCB { TripDevType = IxnoVex.Helper.LVCBTripDevDict[b.Type], TripMfr = "Acme", TripModel = b.Model, TripID = b.ID, TripFunction = "Phase" };
                etap.TripProperty[b.Pickup] = new KeyValuePair<string, string>(b.Pickup.ToString(), "1.5");
                mapped.Add(new PTWLVCB { PtwDevName = b.Name, PtwFunction = "LV1", PtwMfr = "Maker", PtwModel = "M", OccurID = mapped.Count.ToString() }, etap);
            }
            new MappingDevXml(saved, new TELTERIX.NortaNo(), "Plant").CreateDevMappingXml(new Dictionary<PTWFuse, ETapFuse>(), mapped, new Dictionary<PTWRelay, IxnoVex.ETapRelay>());
            string old = NativeLib.LibraryFile;
            var gu = new TELTERIX.NortaNo();
            var uc = new LVCBUserControl();
            var host = new Form();
            try
            {
                NativeLib.LibraryFile = lib;
                host.Controls.Add(uc);
                host.Show();
                typeof(LVCBUserControl).GetMethod("SetLVCBCtrl", Any).Invoke(uc, new object[] { prot, new DataEx { m_ProjectPath = m_dir, m_GU = gu }, gu, saved, "Plant" });
                var grid = Find<DataGridView>(uc, "dgvLVCBPTW");
                foreach (var shown in new[] { new { Row = 0, Box = "updownEmLtPk" }, new { Row = 1, Box = "updownSstLTPK" } })
                {
                    // What a click on the breaker's row does.
                    grid.ClearSelection();
                    grid.CurrentCell = grid.Rows[shown.Row].Cells[1];
                    grid.Rows[shown.Row].Selected = true;
                    Assert.Equal(1m, Find<NumericUpDown>(uc, shown.Box).Value);
                }
            }
            finally
            {
                NativeLib.LibraryFile = old;
                gu.HideProgress();
                host.Close();
                host.Dispose();
            }
        }

        /// <summary>An MCP magnetic pickup typed outside its continuous range is put back to the nearer end of the range.</summary>
        [Fact]
        public void BreakerTab_McpPickupOutsideTheRange_TakesTheNearerBound()
        {
            using (var uc = new LVCBUserControl())
            {
                var trip = Find<TextBox>(uc, "txtMcpMagneticTrip");
                Find<TextBox>(uc, "txtMcpMagneticTripRange").Text = "5-10";
                foreach (var entry in new[] { new { Typed = "3", Kept = "5" }, new { Typed = "12", Kept = "10" } })
                {
                    trip.Text = entry.Typed;
                    typeof(LVCBUserControl).GetMethod("txtMcpMagneticTrip_Validating", Any).Invoke(uc, new object[] { trip, new System.ComponentModel.CancelEventArgs() });
                    Assert.Equal(entry.Kept, trip.Text);
                }
            }
        }

        /// <summary>
        /// A relay mapped to an overload relay's instantaneous function, saved with trip 2 and delay 0.3: choosing its
        /// type again on the relay tab shows the trip and the delay each with its own stored value.
        /// </summary>
        [Fact]
        public void RelayTab_MappedInstantOverload_ShowsTheStoredTripAndDelay()
        {
            string lib = Path.Combine(m_dir, "lib.txt");
            File.WriteAllLines(lib, new[] { "[Relay|Acme|OL1]", "inst.1.type=CONTINUOUS", "inst.1.range=1,10,0.5",
                "instdelay.1.type=CONTINUOUS", "instdelay.1.range=0,1,0.05" });
            string old = NativeLib.LibraryFile;
            var uc = new RelayUserControl();
            var host = new Form();
            try
            {
                NativeLib.LibraryFile = lib;
                host.Controls.Add(uc);
                host.Show();
                var relay = new IxnoVex.ETapRelay { Mfr = "Acme", Model = "OL1", TypeFunction = "OL" };
                relay.SetDefaultRelayProperty();
                relay.FunctionOL = "Instantaneous";
                relay.SetOLInstnsPickup(IxnoVex.OLRFunction.Instant, "2");
                relay.SetOLInstnsDelay(IxnoVex.OLRFunction.Instant, "0.3");
                var ptw = new PTWRelay { PtwDevName = "R1", PtwFunction = "Relay1", OccurID = "0" };
                uc.RelayMapping_Dict.Add(ptw, relay);
                Type t = typeof(RelayUserControl);
                t.GetField("m_PtwRelay", Any).SetValue(uc, ptw);
                // What choosing the saved type in the grid's type cell does.
                t.GetMethod("SetTypeFunc", Any).Invoke(uc, new object[] { "OL" });
                t.GetMethod("SetFunctionChoiceList", Any, null, new[] { typeof(IxnoVex.ETapRelay) }, null).Invoke(uc, new object[] { relay });
                Assert.Equal(2m, Find<NumericUpDown>(uc, "updownOLInstnasTrip").Value);
                Assert.Equal(0.3m, Find<NumericUpDown>(uc, "updownOLInstDelay").Value);
            }
            finally
            {
                NativeLib.LibraryFile = old;
                host.Close();
                host.Dispose();
            }
        }

        /// <summary>
        /// An overcurrent relay saved with the phase function on a library model that has only ground: choosing its
        /// type again after the overload type shows ground, not the overload function left in the cell.
        /// </summary>
        [Fact]
        public void RelayTab_SavedFunctionNotInTheModel_ShowsTheModelsFirstFunction()
        {
            string lib = Path.Combine(m_dir, "lib.txt");
            File.WriteAllLines(lib, new[] { "[Relay|Acme|G1]", "functions=G" });
            string old = NativeLib.LibraryFile;
            var uc = new RelayUserControl();
            var host = new Form();
            try
            {
                NativeLib.LibraryFile = lib;
                host.Controls.Add(uc);
                host.Show();
                var relay = new IxnoVex.ETapRelay { Mfr = "Acme", Model = "G1", TypeFunction = "OC", FunctionOCR = IxnoVex.OCRFunction.Phase };
                Type t = typeof(RelayUserControl);
                t.GetMethod("SetFunction", Any).Invoke(uc, new object[] { "Instantaneous" });
                t.GetMethod("SetTypeFunc", Any).Invoke(uc, new object[] { "OC" });
                t.GetMethod("SetFunctionChoiceList", Any, null, new[] { typeof(IxnoVex.ETapRelay) }, null).Invoke(uc, new object[] { relay });
                Assert.Equal("Ground", t.GetMethod("GetFunction", Any).Invoke(uc, null));
            }
            finally
            {
                NativeLib.LibraryFile = old;
                host.Close();
                host.Dispose();
            }
        }

        [Fact]
        public void LibraryXml_ListsOnlyTheBreakerAndRelaySettingElements()
        {
            string path = Path.Combine(m_dir, "lib.xml");
            File.WriteAllText(path, "<Lib><Sst1/><Mcp1/><Other/><ThermalMag1/><Jam1/><Grd1/></Lib>");
            var lvcb = DataExHelper.LVCBLibValues;
            var relay = DataExHelper.RelayLibValues;
            try
            {
                DataExHelper.LVCBLibValues = new Dictionary<int, string>();
                DataExHelper.RelayLibValues = new Dictionary<int, string>();
                new LVCBDictionary(path).ReadToDictionary();
                new RelayDictionary(path).ReadToDictionary();
                Assert.Equal(new[] { "Sst1", "Mcp1", "ThermalMag1" }, DataExHelper.LVCBLibValues.OrderBy(p => p.Key).Select(p => p.Value));
                Assert.Equal(new[] { "Jam1", "Grd1" }, DataExHelper.RelayLibValues.OrderBy(p => p.Key).Select(p => p.Value));
            }
            finally
            {
                DataExHelper.LVCBLibValues = lvcb;
                DataExHelper.RelayLibValues = relay;
            }
        }

        [Fact]
        public void Cancel_ClosesTheHostWindowThroughWin32()
        {
            var uc = OpenConverter();
            try
            {
                var end = Assert.ThrowsAny<Exception>(() => Find<Button>(uc, "btnCancel").PerformClick());
                Assert.Contains("GetParent", end.Message);
            }
            finally
            {
                uc.Dispose();
            }
        }
    }
}

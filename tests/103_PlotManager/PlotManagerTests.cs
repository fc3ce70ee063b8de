using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using PlotManager.Model;
using PlotManager.ViewModel;
using Xunit;

namespace PlotManager.Tests
{
    // WPF does not run under Mono, so the loaders' constructors (which report errors in a message
    // box) are passed over: the tests hand the loaders' readers the rows of a result database made
    // here, through the "System.Data.SqlServerCe.3.5" provider that the program registers.
    public class PlotManagerTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "plotmanager-" + Guid.NewGuid().ToString("N"));

        public PlotManagerTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private static DbProviderFactory Factory
        {
            get { return DbProviderFactories.GetFactory("System.Data.SqlServerCe.3.5"); }
        }

        private string MakeDatabase(string name, params string[] sql)
        {
            string path = Path.Combine(dir, name);
            using (DbConnection conn = Factory.CreateConnection())
            {
                conn.ConnectionString = "Data Source=" + path + "; Persist Security Info=False; SSCE:Max Database Size=4091";
                conn.Open();
                foreach (string statement in sql)
                {
                    DbCommand cmd = conn.CreateCommand();
                    cmd.CommandText = statement;
                    cmd.ExecuteNonQuery();
                }
            }
            return path;
        }

        private static void Read(string path, string query, Action<DbDataReader> read)
        {
            using (DbConnection conn = Factory.CreateConnection())
            {
                conn.ConnectionString = "Data Source=" + path + "; Persist Security Info=False; SSCE:Max Database Size=4091";
                conn.Open();
                DbCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (DbDataReader reader = cmd.ExecuteReader())
                    read(reader);
            }
        }

        private static T Uninitialized<T>()
        {
            return (T)FormatterServices.GetUninitializedObject(typeof(T));
        }

        private static string Columns(string prefix, string[] names, string type)
        {
            return string.Join(", ", names.Select(n => prefix + n + (type == null ? "" : " " + type)));
        }

        /// <summary>A time domain load flow result: two buses, a transformer, a utility, two time steps.</summary>
        private Dictionary<string, Device> LoadTimeDomainDevices()
        {
            string[] bus = Constant.TPFPlotType_string[PlotType.Bus];
            string[] branch = Constant.TPFPlotType_string[PlotType.Branch];
            string[] oneTerm = Constant.TPFPlotType_string[PlotType.Utility];
            string[] system = Constant.TPFPlotType_string[PlotType.System];
            string path = MakeDatabase("tdlf.sdf",
                "CREATE TABLE TDTimeID (ResultID INT, TimeID INT)",
                "INSERT INTO TDTimeID VALUES (1, 1), (2, 2)",
                "CREATE TABLE TDBusInfo (BusIID INT, BusName TEXT, NominalKV FLOAT)",
                "INSERT INTO TDBusInfo VALUES (10, 'Bus1', 13.8), (11, 'Bus2', 0.48)",
                "CREATE TABLE TDBusResult (ResultID INT, BusIID INT, " + Columns("", bus, "FLOAT") + ")",
                "INSERT INTO TDBusResult VALUES (1, 10, " + string.Join(", ", bus.Select((c, i) => (100 + i).ToString())) + ")",
                "INSERT INTO TDBusResult VALUES (2, 10, " + string.Join(", ", bus.Select((c, i) => (200 + i).ToString())) + ")",
                "INSERT INTO TDBusResult VALUES (1, 99, " + string.Join(", ", bus.Select(c => "1")) + ")",
                "CREATE TABLE TDTwoTermDevicesInfo (DeviceIID INT, DeviceName TEXT, DeviceType TEXT, RatedKVFrom FLOAT, RatedKVTo FLOAT)",
                "INSERT INTO TDTwoTermDevicesInfo VALUES (20, 'T1', 'Two-winding Transformer', 13.8, 0.48)",
                "CREATE TABLE TDBranchResult (ResultID INT, DeviceIID INT, " + Columns("", branch, "FLOAT") + ")",
                "INSERT INTO TDBranchResult VALUES (1, 20, " + string.Join(", ", branch.Select((c, i) => i.ToString())) + ")",
                "CREATE TABLE TDOneTermDevicesInfo (DeviceIID INT, DeviceName TEXT, DeviceType TEXT, RatedKV FLOAT)",
                "INSERT INTO TDOneTermDevicesInfo VALUES (30, 'U1', 'Utility', 13.8)",
                "CREATE TABLE TDSourceandLoadResult (ResultID INT, DeviceIID INT, " + Columns("", oneTerm, "FLOAT") + ")",
                "INSERT INTO TDSourceandLoadResult VALUES (1, 30, " + string.Join(", ", oneTerm.Select((c, i) => (50 + i).ToString())) + ")",
                "CREATE TABLE TDSysResult (ResultID INT, " + Columns("", system, "FLOAT") + ")",
                "INSERT INTO TDSysResult VALUES (1, " + string.Join(", ", system.Select((c, i) => (7 + i).ToString())) + ")");

            DataLoadingTPF tpf = Uninitialized<DataLoadingTPF>();
            Read(path, "SELECT BusIID, BusName, NominalKV FROM TDBusInfo", tpf.ReadBusInfo);
            Read(path, "SELECT b.BusIID, " + Columns("b.", bus, null) + " FROM TDTimeID a, TDBusResult b WHERE a.ResultID=b.ResultID", tpf.ReadBusPoints);
            Read(path, "SELECT DeviceIID, DeviceName, DeviceType, RatedKVFrom, RatedKVTo FROM TDTwoTermDevicesInfo", tpf.ReadBranchInfo);
            Read(path, "SELECT b.DeviceIID, " + Columns("b.", branch, null) + " FROM TDTimeID a, TDBranchResult b WHERE a.ResultID=b.ResultID", tpf.ReadBranchPoints);
            Read(path, "SELECT DeviceIID, DeviceName, DeviceType, RatedKV FROM TDOneTermDevicesInfo", tpf.ReadOneTermDeviceInfo);
            Read(path, "SELECT c.DeviceIID, " + Columns("c.", oneTerm, null) + " FROM TDTimeID a, TDOneTermDevicesInfo b, TDSourceandLoadResult c WHERE a.ResultID=c.ResultID and b.DeviceIID=c.DeviceIID", tpf.ReadOneTermDevicePoints);
            Read(path, "SELECT " + Columns("b.", system, null) + " FROM TDTimeID a, TDSysResult b WHERE a.ResultID=b.ResultID", tpf.ReadSystemPoints);
            return tpf.DeviceCollection;
        }

        [Fact]
        public void OpeningAResult_ListsItsDeviceTypesDevicesAndPlotTypes()
        {
            Assert.Equal(STUDY_TYPES.TRACTION_POWER, Constant.GetStudyType(@"C:\s\run#3.ETXP"));
            Assert.Equal(STUDY_TYPES.TIME_DOMAIN_LOAD_FLOW, Constant.GetStudyType("case.tu1s"));
            Assert.Equal(STUDY_TYPES.NONE, Constant.GetStudyType("notes.txt"));

            OutputReport report = new OutputReport(Path.Combine(dir, "case.tu1s"));
            report.AddDevices(LoadTimeDomainDevices());
            OutputReportViewModel vm = new OutputReportViewModel(report);

            Assert.Equal(new[] { "Buses", "Transformers", "Utility", "System" }, vm.DeviceTypeCollection.Select(t => t.Type));
            DeviceTypeViewModel buses = vm.DeviceTypeCollection[0];
            Assert.Equal(new[] { "Bus1", "Bus2" }, buses.DeviceCollection.Select(d => d.DeviceID));
            Assert.Equal("13.8", buses.DeviceCollection[0].Value);
            Assert.Equal(Constant.TPFPlotType_string[PlotType.Bus], buses.PlotTypeCollection.Select(p => p.Title));
            Assert.Equal(Enumerable.Range(0, 10), buses.PlotTypeCollection.Select(p => p.Index));
            Assert.Equal(30, vm.DeviceTypeCollection[1].PlotTypeCollection.Count);
            Assert.Same(report, buses.DeviceCollection[0].device.ParentOutputReport);
        }

        [Fact]
        public void ReliabilityDeviceTypes_EachLabelHasItsOwnCategory()
        {
            OutputReport report = new OutputReport(Path.Combine(dir, "case.rap"));
            Assert.Equal(Enumerable.Range(0, 13), Constant.RADeviceTypeString.Select(t => new DeviceType { ParentOutputReport = report, Type = t }.TypeEnum));
        }

        [Fact]
        public void TimeDomainResult_FillsOneSeriesPerQuantityOfEachDevice()
        {
            Dictionary<string, Device> devices = LoadTimeDomainDevices();

            Device bus = devices["Bus1"];
            Assert.Equal(10, bus.DataCollection.Count);
            Assert.Equal(new[] { 100f, 200f }, bus.DataCollection[0]);
            Assert.Equal(new[] { 109f, 209f }, bus.DataCollection[9]);
            // rows of an unknown device are skipped
            Assert.Empty(devices["Bus2"].DataCollection[0]);

            XfmrDevice xfmr = Assert.IsType<XfmrDevice>(devices["T1"]);
            Assert.Equal(PlotType.Xfmr, xfmr.DeviceType);
            Assert.Equal("13.8/0.48", xfmr.RatedKVStr);
            Assert.Equal(new[] { 29f }, xfmr.DataCollection[29]);

            Assert.Equal(PlotType.Utility, devices["U1"].DeviceType);
            Assert.Equal(new[] { 70f }, devices["U1"].DataCollection[20]);

            Device system = devices["System"];
            Assert.Equal(PlotType.System, system.DeviceType);
            Assert.Equal(new[] { 7f }, system.DataCollection[0]);
            Assert.Equal(new[] { 18f }, system.DataCollection[11]);
        }

        [Fact]
        public void VoltageStabilityResult_GivesPAndQCurvesAndVQSensitivity()
        {
            string path = MakeDatabase("vs.sdf",
                "CREATE TABLE PPlot (BusId TEXT, PointNo INT, Lambda REAL, P REAL, V REAL, Delta REAL)",
                "INSERT INTO PPlot VALUES ('B1', 1, 0.5, 10, 1.0, -5), ('B1', 2, 0.855, 20, 0.9, -10)",
                "CREATE TABLE QPlot (BusID TEXT, PointNo INT, Lambda REAL, Q REAL, V REAL, Delta REAL)",
                "INSERT INTO QPlot VALUES ('B1', 1, 0.5, 3, 0.98, -4), ('B1', 2, 0.855, 6, 0.95, -8), ('B2 ', 1, 0.7, 1, 1.0, 0)",
                "CREATE TABLE VQSensitivity (Code TEXT, BusID TEXT, Rank INT, BusV REAL, VQSensitivity REAL, Lambda REAL, Alert TEXT)",
                "INSERT INTO VQSensitivity VALUES ('A', 'B1', 1, 0.9, 0.25, 0.855, 'High')");
            DataLoadingVoltageStability vs = Uninitialized<DataLoadingVoltageStability>();
            Read(path, "SELECT BusId, PointNo, Lambda, P, V, Delta FROM PPlot order by BusId, PointNo", vs.ReadPPlot);
            Read(path, "SELECT BusID, PointNo, Lambda, Q, V, Delta FROM QPlot order by BusId, PointNo", vs.ReadQPlot);
            Read(path, "SELECT Code, BusID, Rank, BusV, VQSensitivity, lambda, Alert from VQSensitivity", vs.ReadVQSensitivity);

            VSDevice b1 = Assert.IsType<VSDevice>(vs.PlotDeviceCollection["B1"]);
            Assert.Equal(new[] { "B1", "B2" }, vs.PlotDeviceCollection.Keys);
            string x, y;
            List<string> ids;
            Tuple<List<float>, List<float>> pv = b1.MakeVSDataSet(VS_PLOT_ITEM_TYPE.P_V, "B1", out x, out y, out ids, "");
            Assert.Equal(new[] { 10f, 20f }, pv.Item1);
            Assert.Equal(new[] { 1.0f, 0.9f }, pv.Item2);
            Assert.Equal("P", x);
            Tuple<List<float>, List<float>> qv = b1.MakeVSDataSet(VS_PLOT_ITEM_TYPE.Q_V, "B1", out x, out y, out ids, "");
            Assert.Equal(new[] { 3f, 6f }, qv.Item1);
            Tuple<List<float>, List<float>> sens = b1.MakeVSDataSet(VS_PLOT_ITEM_TYPE.VQ_SENSITIVITY, "B1", out x, out y, out ids, "");
            Assert.Equal(new[] { 1f }, sens.Item1);
            Assert.Equal(new[] { 0.25f }, sens.Item2);

            // the load levels are read back from the result file by bus, as a parameter
            b1.ParentOutputReport = new OutputReport(path);
            Assert.Equal(new[] { 0.5f, 0.855f }, b1.GetVSLambdaList("B1", ""));
            Assert.Empty(b1.GetVSLambdaList("B1' OR '1'='1", ""));

            // each plot mode offers its own plots, and a row stands for its plot type
            OutputReport report = new OutputReport(Path.Combine(dir, "case.vs1s"));
            report.AddDevices(vs.PlotDeviceCollection);
            OutputReportViewModel vm = new OutputReportViewModel(report);
            Assert.Equal("P_V", vm.DeviceTypeCollection[0].PlotTypeCollection[0].Title);
            vm.VSPlotMode = DataLoadingVoltageStability.Plot_Sensitivity;
            Assert.Equal(new[] { "VQ_SENSITIVITY" }, vm.DeviceTypeCollection[0].PlotTypeCollection.Select(p => p.Title));
            Assert.Equal((int)VS_PLOT_ITEM_TYPE.VQ_SENSITIVITY, vm.GetPlotType(vm.VSPlotMode, 0, 0));
        }

        private static Device HarmonicDevice(OutputReport report)
        {
            Device device = new Device { ParentOutputReport = report };
            // orders 1 and 5, the last row is a terminator that is never read
            device.DataCollection = new List<List<float>>
            {
                new List<float> { 1, 5, 0 },
                new List<float> { 11, 12, 0 },
                new List<float> { 1.0f, 0.2f, 0 },
                new List<float> { 0, 0, 0 },
            };
            return device;
        }

        [Fact]
        public void HarmonicPlot_RebuildsTheWaveformAndSpectrumFromTheOrders()
        {
            OutputReport report = new OutputReport(Path.Combine(dir, "case.hfp"));
            Device device = HarmonicDevice(report);

            Tuple<List<float>, List<float>> wave = device.MakeHADataSet(0, 0, false);
            Assert.Equal(2501, wave.Item1.Count);
            Assert.Equal(1f, wave.Item1[2500], 3);
            // a quarter cycle: sin(90 deg) of the fundamental plus sin(450 deg) of the 5th, in percent
            Assert.Equal(120f, wave.Item2[625], 0);

            Tuple<List<float>, List<float>> spectrum = device.MakeHADataSet(0, 1, false);
            Assert.Equal(new[] { 0f, 20f }, spectrum.Item2);
            Assert.Equal(new[] { 60f, 300f }, spectrum.Item1);
            Assert.Equal(new[] { 1f, 5f }, device.MakeHADataSet(0, 1, true).Item1);

            // other studies reach only the direct column plots
            Device scan = HarmonicDevice(new OutputReport(Path.Combine(dir, "case.fsp")));
            Assert.Equal(new[] { 11f, 12f }, scan.MakeHADataSet(0, 0, false).Item2);
        }

        // The plot tables of the binary plot files come with their native readers; a row is set
        // here for the test and put back after it.
        [Fact]
        public void TransientStabilitySpeed_IsInRpmForAnyPoleCount()
        {
            int[] row = Constant.TSPlotTypeMapping[0];
            string[] names = Constant.TSPlotType_string[0];
            try
            {
                Constant.TSPlotTypeMapping[0] = new[] { 0 };
                Constant.TSPlotType_string[0] = new[] { "Speed" };
                Device motor = new Device { ItemType = 2, DataCollection = new List<List<float>> { new List<float> { 0.7f } } };
                motor.outputReportData.poles = 14;
                Assert.Equal(0.7f * 120 / 14, motor.MakeTSDataSet(0, 0, false)[0], 4);
            }
            finally
            {
                Constant.TSPlotTypeMapping[0] = row;
                Constant.TSPlotType_string[0] = names;
            }
        }

        [Fact]
        public void TractionPowerSeries_ReadsOnlyTheStoredTimes()
        {
            int[] row = Constant.TractionPowerPlotTypeMapping[1];
            string[] names = Constant.TractionPowerPlotType_string[1];
            try
            {
                Constant.TractionPowerPlotTypeMapping[1] = new[] { 0, 1 };
                Constant.TractionPowerPlotType_string[1] = new[] { "MW", "Time" };
                // lists grown by Add keep spare capacity
                Device branch = new Device { DataCollection = new List<List<float>> { new List<float> { 5, 6, 7 }, new List<float> { 0, 60, 120 } } };
                Tuple<List<float>, List<DateTime>> series = branch.MakeTractionPowerDataSet(1, 0);
                Assert.Equal(new[] { 5f, 6f, 7f }, series.Item1);
                Assert.Equal(new[] { 0.0, 60, 120 }, series.Item2.Select(t => t.TimeOfDay.TotalSeconds));
            }
            finally
            {
                Constant.TractionPowerPlotTypeMapping[1] = row;
                Constant.TractionPowerPlotType_string[1] = names;
            }
        }

        [Fact]
        public void Session_RestoresFilesDevicesAndPlotTypes()
        {
            string tdlf = Path.Combine(dir, "case.tu1s");
            OutputReport report = new OutputReport(tdlf);
            report.AddDevices(LoadTimeDomainDevices());
            PlotSelectionViewModel psvm = new PlotSelectionViewModel();
            psvm.OutputReportCollection.Add(new OutputReportViewModel(report) { IsChecked = true, Title = "case", FilePath = tdlf });
            psvm.OutputReportCollection[0].DeviceTypeCollection[0].PlotTypeCollection[2].IsChecked = true;

            string session = Path.Combine(dir, "Plot Manager.xml");
            psvm.SaveSessionData(new List<PlotAreaViewModel>(), session);
            // the open plots: VPhB of Bus2 in this file, and a plot of a file that is gone
            System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Load(session);
            doc.Root.Add(new System.Xml.Linq.XElement("Plot", new System.Xml.Linq.XAttribute("FilePath", tdlf),
                new System.Xml.Linq.XAttribute("DeviceType", "Buses"), new System.Xml.Linq.XAttribute("PlotType", "VPhB"),
                new System.Xml.Linq.XAttribute("Device", "Bus2")));
            doc.Root.Add(new System.Xml.Linq.XElement("OutputReport", new System.Xml.Linq.XAttribute("FilePath", Path.Combine(dir, "old.tu1s")),
                new System.Xml.Linq.XAttribute("Title", "old"), new System.Xml.Linq.XAttribute("IsChecked", true)));
            doc.Save(session);

            foreach (PlotTypeViewModel plotType in psvm.OutputReportCollection[0].DeviceTypeCollection[0].PlotTypeCollection)
                plotType.IsChecked = false;
            List<DeviceViewModel> devices = new List<DeviceViewModel>();
            Assert.True(psvm.RestorePreviousSession(ref devices, (int)RestoreHint.DeviceID, session));
            Assert.Equal(new[] { "Bus2" }, devices.Select(d => d.DeviceID));
            Assert.Equal(new[] { "VPhB" }, psvm.OutputReportCollection[0].DeviceTypeCollection[0].PlotTypeCollection.Where(p => p.IsChecked).Select(p => p.Title));
            Assert.Equal(new[] { "case", "old" }, psvm.OutputReportCollection.Select(r => r.Title));

            Assert.True(psvm.RestorePreviousSession(ref devices, (int)RestoreHint.PlotType, session));
            Assert.Equal(new[] { "VPhC" }, psvm.OutputReportCollection[0].DeviceTypeCollection[0].PlotTypeCollection.Where(p => p.IsChecked).Select(p => p.Title));

            Assert.False(new PlotSelectionViewModel().RestorePreviousSession(ref devices, (int)RestoreHint.DeviceID, Path.Combine(dir, "none.xml")));
        }
    }
}

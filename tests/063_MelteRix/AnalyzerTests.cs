using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MelteRix;
using Mono.Data.Sqlite;
using NPOI.SS.UserModel;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Xunit;

namespace MelteRix.Tests
{
    public class AnalyzerTests
    {
        class Host : IContingencyManagedCallBacks
        {
            public readonly List<string> Calls = new List<string>();
            public void ClosingOutageList() { Calls.Add("ClosingOutageList"); }
            public void ShowOutageOnOneline() { Calls.Add("ShowOutageOnOneline"); }
            public void ClosingAnalyzer() { Calls.Add("ClosingAnalyzer"); }
            public int GetDeviceType(string ElementID) { return ElementID == "Line1" ? (int)OutageTypes.Line : (int)OutageTypes.Unknown; }
            public void UpdateStatusText(string Text) { Calls.Add("status " + Text); }
            public void GetCurrentStudyData(ref StudyCaseData s)
            {
                s.id = "Normal"; s.revision = "Base"; s.loadingCat = "Design"; s.genCat = "Design"; s.diversityFactor = 0; s.isAnalysisResultsValid = true;
            }
            public void RunLF(ContingencyDataForLF lfData) { Calls.Add("RunLF " + lfData.n1Element); }
            public void LocateElemInLastActivePresentation(string ElementId) { Calls.Add("Locate " + ElementId); }
            public void OnCommandHelp(uint helpID) { Calls.Add("Help " + helpID); }
        }

        static readonly HashSet<string> Ints = new HashSet<string> { "OutageNo1", "OutageNo2", "Converge", "N1Contingency", "N2Contingency", "IncludeCAScreening",
            "Outage1Type", "Outage2Type", "OutageType", "DoDetailedStudy", "BusTotal", "BrchTotal", "SynGen", "Utility", "LoadBus", "ContAmp" };
        static readonly HashSet<string> Texts = new HashSet<string> { "ID", "Code", "BranchType", "GenType", "Type", "FileN", "Output", "LoadType", "Config", "Revision", "LoadingCat", "GenCat" };

        /// <summary>A CA report as SQLite: every table the report reader reads (its own column lists), with the given rows.</summary>
        static void MakeReport(string path, Dictionary<string, object[]> rows)
        {
            using (SqliteConnection c = new SqliteConnection("Data Source=" + path + ";Version=3;"))
            {
                c.Open();
                ContingencyDB db = new ContingencyDB(path);
                foreach (PropertyInfo p in typeof(ContingencyDB).GetProperties().Where(p => typeof(DatabaseTable).IsAssignableFrom(p.PropertyType)))
                {
                    DatabaseTable table = (DatabaseTable)p.GetValue(db);
                    string name = (string)typeof(DatabaseTable).GetField("m_TableName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(table);
                    string[] cols = (string[])table.GetType().GetProperty("ColumnNames", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(table);
                    Func<string, string> type = col => Ints.Contains(col) ? "INT" : Texts.Contains(col) || col.EndsWith("ID") || col == "IDBus" ? "TEXT" : "REAL";
                    using (SqliteCommand cmd = c.CreateCommand())
                    {
                        cmd.CommandText = "CREATE TABLE IF NOT EXISTS [" + name + "] (" + string.Join(", ", cols.Select(col => "[" + col + "] " + type(col))) + ")";
                        cmd.ExecuteNonQuery();
                    }
                    object[] tableRows;
                    if (!rows.TryGetValue(name, out tableRows)) continue;
                    foreach (object row in tableRows)
                    {
                        Dictionary<string, object> values = cols.ToDictionary(col => col, col => (object)(type(col) == "TEXT" ? "" : (object)0));
                        foreach (PropertyInfo v in row.GetType().GetProperties()) values[v.Name] = v.GetValue(row);
                        using (SqliteCommand cmd = c.CreateCommand())
                        {
                            cmd.CommandText = "INSERT INTO [" + name + "] VALUES (" + string.Join(", ", cols.Select((col, i) => "@p" + i)) + ")";
                            for (int i = 0; i < cols.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[cols[i]]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        static List<string> Column(GridGroupingControl grid, string column)
        {
            return grid.Table.Records.Select(r => Convert.ToString(r.GetValue(column))).ToList();
        }

        [Fact]
        public void ShowsTheReportPagesActsOnARowAndExports()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ca" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Host host = new Host();
            CCAReportAnalyzer analyzer = new CCAReportAnalyzer(host);
            CSummaryReportExport export = null;
            try
            {
                MakeReport(Path.Combine(dir, "Study1.CA2E"), new Dictionary<string, object[]>
                {
                    { "ICAStudyCase", new object[] { new { ID = "Normal", Revision = "Base", LoadingCat = "Design", GenCat = "Design", LoadType = "None", IncludeCAScreening = 1, N1Contingency = 1 } } },
                    { "ICALFSumTotal", new object[] { new { StatLoadMW = 40f, MTRLoadMW = 10f, GenMW = 45.5f, SwingMW = 5.25f } } },
                    { "ISummary", new object[] { new { BusTotal = 3 } } },
                    { "ICAIndex", new object[] { new { OutageNo1 = 0, Converge = 1 }, new { Element1ID = "Line1", OutageNo1 = 1, Converge = 1, VoverVspIndexRate = 12.5f } } },
                    { "ICAAlertBranchLoading", new object[] { new { BranchID = "Line2", BranchType = "Line", BranchLoadingRate = 120f, BranchLoadingCritAlertRate = 120f, OutageNo1 = 1, AmpMVA = 1f } } },
                    { "ICAAlertBusV", new object[] { new { BusID = "Bus1", BusV = 100f }, new { BusID = "Bus1", BusV = 93f, BusUnderVCritAlertRate = 102.5f, OutageNo1 = 1 } } },
                    { "ICAReport", new object[] { new { OutageID = "Line1", PLOSS = 1.25f, OutageNo1 = 1 } } },
                    { "IBus", new object[] { new { IDBus = "Bus1", NomlkV = 13.8f } } },
                });

                analyzer.LoadReportNamesTable(dir);
                analyzer.Show();
                Application.DoEvents();
                Func<string, Control> find = name => analyzer.Controls.Find(name, true)[0];
                GridGroupingControl study = (GridGroupingControl)find("m_DisplayDataGrid");
                ((RadioButton)find("m_LoadingRB")).Checked = true;
                ((RadioButton)find("m_BaseCaseRB")).Checked = true;
                Assert.Equal(2, study.TableDescriptor.VisibleColumns.Count);
                Assert.Contains("50", Column(study, study.TableDescriptor.VisibleColumns[1].Name));

                ((RadioButton)find("m_LoadingRB")).Checked = true;
                GridGroupingControl loading = (GridGroupingControl)find("m_LoadingGGC");
                Assert.Equal(new[] { "0", "1" }, Column(loading, "Line"));
                Assert.Equal(new[] { "", "Line" }, Column(loading, "DeviceType1"));

                ((RadioButton)find("m_VoltageRB")).Checked = true;
                Assert.Equal(new[] { "0", "1" }, Column((GridGroupingControl)find("m_VoltageGGC"), "CriticalUV"));
                ((RadioButton)find("m_PerformingIndexRB")).Checked = true;
                Assert.Equal(new[] { "0", "12.5" }, Column((GridGroupingControl)find("m_PerformingGGC"), "VVsp"));
                ((RadioButton)find("m_ContingencyAssesmentRB")).Checked = true;
                Assert.Equal(new[] { "", "1.25" }, Column((GridGroupingControl)find("m_ContingencyGGC"), "PLoss"));

                // a click on the outage row's line count lists the overloaded line and allows a load flow
                ((RadioButton)find("m_LoadingRB")).Checked = true;
                int row = loading.Table.DisplayElements.IndexOf(loading.Table.Records[1]);
                loading.RaiseCellClick(row, loading.TableDescriptor.VisibleColumns.IndexOf("Line") + 1);
                Assert.Contains("status Number of line loading critical/marginal alert violations", host.Calls);
                GridGroupingControl violations = (GridGroupingControl)find("m_LoadingViolationsGrid");
                Assert.Equal(new[] { "Line2" }, Column(violations, "DeviceID"));
                Button runLF = (Button)find("m_RunLF_Button");
                Assert.True(runLF.Enabled);
                runLF.PerformClick();
                Assert.Contains("RunLF Line1", host.Calls);

                // the export dialog writes the page's table under its header
                string file = Path.Combine(dir, "loading.xls");
                export = new CSummaryReportExport((DataTable)loading.DataSource, dir, "loading", "Loading");
                export.Show();
                ((Button)export.Controls.Find("m_OkButton", true)[0]).PerformClick();
                IWorkbook book;
                using (FileStream f = File.OpenRead(file)) book = WorkbookFactory.Create(f);
                Assert.Equal("Loading", book.GetSheetAt(0).GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("Line", book.GetSheetAt(0).GetRow(1).GetCell(9).StringCellValue);
                Assert.Equal("Line1", book.GetSheetAt(0).GetRow(3).GetCell(1).StringCellValue);

                ((Button)find("m_Close_Button")).PerformClick();
                Assert.Contains("ClosingAnalyzer", host.Calls);
            }
            finally
            {
                if (export != null) export.Dispose();
                analyzer.Dispose();
                SqliteConnection.ClearAllPools();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AStudyWithoutRevisionOpensAndItsLoadingPageCountsGeneratorsAndShowsTheBusLimits()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ca" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            CCAReportAnalyzer analyzer = new CCAReportAnalyzer(new Host());
            try
            {
                MakeReport(Path.Combine(dir, "Study1.CA2E"), new Dictionary<string, object[]>
                {
                    { "ICAStudyCase", new object[] { new { ID = "Normal", Revision = DBNull.Value, Config = DBNull.Value, LoadingCat = "Design", GenCat = "Design", LoadType = "None", N1Contingency = 1,
                        LoadingViolationCritBusPercent = 120f, LoadingViolationMargBusPercent = 110f } } },
                    { "ICALFSumTotal", new object[] { new { GenMW = 45.5f } } },
                    { "ISummary", new object[] { new { BusTotal = 3 } } },
                    { "ICAIndex", new object[] { new { OutageNo1 = 0, Converge = 1 }, new { Element1ID = "Line1", OutageNo1 = 1, Converge = 1 } } },
                    { "ICAAlertGenLoading", new object[] { new { GenID = "Gen1", GenLoadingCritAlert = 120f, OutageNo1 = 1 } } },
                });

                analyzer.LoadReportNamesTable(dir);
                analyzer.Show();
                Application.DoEvents();
                Func<string, Control> find = name => analyzer.Controls.Find(name, true)[0];
                ((RadioButton)find("m_LoadingRB")).Checked = true;
                Assert.Equal(new[] { "0", "1" }, Column((GridGroupingControl)find("m_LoadingGGC"), "Gen"));
                Assert.Equal("120", find("m_LdgBusCritTB").Text);
                Assert.Equal("110", find("m_LdgBusMarginalTB").Text);
            }
            finally
            {
                analyzer.Dispose();
                SqliteConnection.ClearAllPools();
                Directory.Delete(dir, true);
            }
        }
    }
}

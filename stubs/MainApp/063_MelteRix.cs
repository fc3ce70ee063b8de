// Host stand-in for 063 (MelteRix contingency analysis report analyzer): plays the main
// application, which opens the analyzer on its output folder, answers its callbacks from the
// project it has open (element types and the current study case, taken here from the CA report
// files themselves) and carries out the row actions (locate, run load flow, help) it asks for.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MelteRix;
using Mono.Data.Sqlite;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace MainApp
{
    public class CAHost : IContingencyManagedCallBacks
    {
        private static readonly string[] LoadTypes = { "None", "Bus Minimum", "Bus Maximum", "Global" };
        private readonly Dictionary<string, int> m_DeviceTypes = new Dictionary<string, int>();
        private readonly DataRow m_Study;
        public readonly List<string> Calls = new List<string>();

        /// <summary>Takes the element types and the study case of the CA reports in the folder.</summary>
        public CAHost(string outputDir)
        {
            foreach (string file in Directory.GetFiles(outputDir, "*.CA2?").OrderBy(f => f))
                using (SqliteConnection c = new SqliteConnection("Data Source=" + file + ";Version=3;"))
                {
                    c.Open();
                    foreach (DataRow r in Query(c, "SELECT OutageID, OutageType FROM ICAOutageList").Rows)
                        m_DeviceTypes[Convert.ToString(r[0]).Trim()] = Convert.ToInt32(r[1]);
                    if (m_Study == null)
                        m_Study = Query(c, "SELECT ID, Revision, Config, LoadingCat, GenCat, LoadType FROM ICAStudyCase").Rows.Cast<DataRow>().FirstOrDefault();
                }
        }

        private static DataTable Query(SqliteConnection c, string sql)
        {
            DataTable t = new DataTable();
            using (SqliteDataAdapter a = new SqliteDataAdapter(sql, c)) a.Fill(t);
            return t;
        }

        private void Log(string call) { Calls.Add(call); Console.WriteLine("host: " + call); }

        public void ClosingOutageList() { Log("ClosingOutageList"); }
        public void ShowOutageOnOneline() { Log("ShowOutageOnOneline"); }
        public void ClosingAnalyzer() { Log("ClosingAnalyzer"); }
        public int GetDeviceType(string ElementID)
        {
            int type;
            return ElementID != null && m_DeviceTypes.TryGetValue(ElementID.Trim(), out type) ? type : (int)OutageTypes.Unknown;
        }
        public void UpdateStatusText(string Text) { if (!string.IsNullOrEmpty(Text)) Log("status " + Text); }
        public void GetCurrentStudyData(ref StudyCaseData currentStudyCase)
        {
            if (m_Study == null) return;
            currentStudyCase.id = Convert.ToString(m_Study["ID"]).Trim();
            currentStudyCase.revision = Convert.ToString(m_Study["Revision"]).Trim();
            currentStudyCase.configuration = Convert.ToString(m_Study["Config"]).Trim();
            currentStudyCase.loadingCat = Convert.ToString(m_Study["LoadingCat"]).Trim();
            currentStudyCase.genCat = Convert.ToString(m_Study["GenCat"]).Trim();
            currentStudyCase.diversityFactor = Math.Max(0, Array.IndexOf(LoadTypes, Convert.ToString(m_Study["LoadType"]).Trim()));
            currentStudyCase.isAnalysisResultsValid = true;
        }
        public void RunLF(ContingencyDataForLF lfData) { Log("RunLF n1=" + lfData.n1Element + " n2=" + lfData.n2Element); }
        public void LocateElemInLastActivePresentation(string ElementId) { Log("Locate " + ElementId); }
        public void OnCommandHelp(uint helpID) { Log("Help " + helpID); }
    }

    public static partial class Verbs
    {
        /// <summary>
        /// caanalyzer outputDir [report] [export.xls]: opens the analyzer on the folder's *.CA2?
        /// reports, prints the loading, voltage, performance-index and contingency pages and
        /// the study summary, clicks the first outage row of the loading page (status text,
        /// violations, run load flow) and exports the loading page through the export dialog.
        /// </summary>
        public static int caanalyzer(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: MainApp caanalyzer <outputDir> [<report>] [<export.xls>]");
                return 1;
            }
            CAHost host = new CAHost(args[0]);
            using (CCAReportAnalyzer analyzer = new CCAReportAnalyzer(host))
            {
                analyzer.LoadReportNamesTable(args[0]);
                if (args.Length > 1 && !args[1].EndsWith(".xls", StringComparison.OrdinalIgnoreCase))
                    analyzer.SetSelectedNorritixReport(args[1]);
                analyzer.Show();
                Application.DoEvents();
                foreach (string[] page in new[] { new[] { "m_LoadingRB", "m_LoadingGGC" }, new[] { "m_VoltageRB", "m_VoltageGGC" },
                    new[] { "m_PerformingIndexRB", "m_PerformingGGC" }, new[] { "m_ContingencyAssesmentRB", "m_ContingencyGGC" } })
                {
                    ((RadioButton)CAControl(analyzer, page[0])).Checked = true;
                    Console.Write(CAPage(analyzer, page[1], page[0].Substring(2)));
                }
                ((RadioButton)CAControl(analyzer, "m_BaseCaseRB")).Checked = true;
                Console.Write(CAPage(analyzer, "m_DisplayDataGrid", "study"));

                // the first outage of the loading page: its line count, then run load flow on it
                ((RadioButton)CAControl(analyzer, "m_LoadingRB")).Checked = true;
                GridGroupingControl loading = (GridGroupingControl)CAControl(analyzer, "m_LoadingGGC");
                int row = CAFirstOutageRow(loading);
                if (row >= 0)
                {
                    loading.RaiseCellClick(row, loading.TableDescriptor.VisibleColumns.IndexOf("Line") + 1);
                    Console.Write(CAPage(analyzer, "m_LoadingViolationsGrid", "violations"));
                    ((Button)CAControl(analyzer, "m_RunLF_Button")).PerformClick();
                }

                string export = args.FirstOrDefault(a => a.EndsWith(".xls", StringComparison.OrdinalIgnoreCase));
                if (export != null)
                {
                    Timer fill = new Timer { Interval = 100 };
                    fill.Tick += (s, e) =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is CSummaryReportExport);
                        if (dialog == null) return;
                        fill.Stop();
                        dialog.Controls.Find("m_PathTextBox", true)[0].Text = Path.GetDirectoryName(Path.GetFullPath(export));
                        dialog.Controls.Find("m_FileNameTextBox", true)[0].Text = Path.GetFileName(export);
                        ((Button)dialog.Controls.Find("m_OkButton", true)[0]).PerformClick();
                    };
                    fill.Start();
                    ((Button)CAControl(analyzer, "m_Export_Button")).PerformClick();
                    fill.Dispose();
                    Console.WriteLine("export " + export + ": " + File.Exists(export));
                }
                ((Button)CAControl(analyzer, "m_Close_Button")).PerformClick();
            }
            return 0;
        }

        public static Control CAControl(Form form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        /// <summary>The display row of the first record that is an outage (not the base case), -1 when there is none.</summary>
        public static int CAFirstOutageRow(GridGroupingControl grid)
        {
            for (int i = 0; i < grid.Table.DisplayElements.Count; i++)
            {
                Record r = grid.Table.DisplayElements[i] as Record;
                if (r != null && Convert.ToString(r.GetValue("Outage1")) != "0") return i;
            }
            return -1;
        }

        /// <summary>A grid's records as text, one line each: column=value, red values marked with '!'.</summary>
        public static string CAPage(Form form, string gridName, string title)
        {
            GridGroupingControl grid = (GridGroupingControl)CAControl(form, gridName);
            StringBuilder sb = new StringBuilder("== " + title + "\n");
            for (int r = 0; r < grid.Table.DisplayElements.Count; r++)
            {
                if (!(grid.Table.DisplayElements[r] is Record)) continue;
                List<string> cells = new List<string>();
                for (int c = 1; c <= grid.TableDescriptor.VisibleColumns.Count; c++)
                {
                    GridStyleInfo s = grid.TableModel[r, c];
                    cells.Add(grid.TableDescriptor.VisibleColumns[c - 1].Name + "=" + s.FormattedText + (s.TextColor == System.Drawing.Color.Red ? "!" : ""));
                }
                sb.AppendLine(string.Join(" | ", cells));
            }
            return sb.ToString();
        }
    }
}

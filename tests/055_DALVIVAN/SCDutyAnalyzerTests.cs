using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DALVIVAN;
using Xunit;

namespace DALVIVAN.Tests
{
    public class SCDutyAnalyzerTests
    {
        const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>An ANSI 3-phase SC report (SQL CE results, SQLite here): bus, kV, symm, asymm, peak kA and the symm, asymm, peak ratings.</summary>
        static string MakeReport(string dir, string name, params object[][] buses)
        {
            string path = Path.Combine(dir, name);
            using (SqlCeEngine engine = new SqlCeEngine("Data Source=" + path))
                engine.CreateDatabase();
            using (SqlCeConnection c = new SqlCeConnection("Data Source=" + path))
            {
                c.Open();
                foreach (string sql in new[] {
                    "CREATE TABLE SCDuty (FaultedBus TEXT, ToBus TEXT, kVNom REAL, VprefaultNom REAL, kASymm1 REAL, NACD REAL)",
                    "CREATE TABLE IBus (IDBus TEXT, BracAsym REAL, BracSym REAL, BracCrest REAL)",
                    "CREATE TABLE SCDSumMom (FaultedBus TEXT, PDType TEXT, kAASymm REAL, kACrestAsym REAL, MF REAL, [X/R] REAL)" })
                    new SqlCeCommand(sql, c).ExecuteNonQuery();
                foreach (object[] b in buses)
                {
                    Exec(c, "INSERT INTO SCDuty VALUES (@b, 'Total', @kv, 100, @s, 0.5)", b[0], b[1], b[2]);
                    Exec(c, "INSERT INTO IBus VALUES (@b, @ra, @rs, @rp)", b[0], b[6], b[5], b[7]);
                    Exec(c, "INSERT INTO SCDSumMom VALUES (@b, 'Switchgear', @a, @p, 1.2, 8)", b[0], b[3], b[4]);
                }
            }
            return path;
        }

        static void Exec(SqlCeConnection c, string sql, params object[] values)
        {
            SqlCeCommand cmd = new SqlCeCommand(sql, c);
            int i = 0;
            foreach (string name in new[] { "@b", "@kv", "@s", "@ra", "@rs", "@rp", "@a", "@p" })
                if (sql.Contains(name))
                    cmd.Parameters.AddWithValue(name, values[i++]);
            cmd.ExecuteNonQuery();
        }

        /// <summary>Hands the form its ANSI 3-phase reports as the native side does, shows it and sets the alert limits.</summary>
        static void Open(SCDutyAnalyzerForm form, params string[] files)
        {
            SCDAStudyReportCollection reports = new SCDAStudyReportCollection();
            foreach (string f in files)
                reports.Add(new SCDAStudyReport { rptName = f, projName = "P", ansi = true, selected = true });
            typeof(SCDutyAnalyzerForm).GetField("m_ProjectName", Flags).SetValue(form, "P");
            typeof(SCDutyAnalyzerForm).GetField("m_ANSI3PhReports", Flags).SetValue(form, reports);
            form.Show();
            SetLimit(form, "edtMarginal", "95");
            SetLimit(form, "edtCritical", "100");
        }

        static void SetLimit(Form form, string box, string value)
        {
            TextBox t = (TextBox)form.Controls.Find(box, true)[0];
            t.Text = value;
            typeof(Control).GetMethod("OnLeave", Flags).Invoke(t, new object[] { EventArgs.Empty });
        }

        static void Click(Form form, string name)
        {
            Control c = form.Controls.Find(name, true)[0];
            typeof(Control).GetMethod("OnClick", Flags).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>The grid's rows: cell texts by column data name, an alerted cell with " !critical" or " !marginal".</summary>
        static List<Dictionary<string, string>> Grid(SCDutyAnalyzerForm form)
        {
            DataGridView grid = (DataGridView)form.Controls.Find("dataGridData", true)[0];
            var back = new Dictionary<Point, Color>();
            DataGridViewCellFormattingEventHandler h = (s, e) => back[new Point(e.ColumnIndex, e.RowIndex)] = e.CellStyle.BackColor;
            grid.CellFormatting += h;
            var rows = new List<Dictionary<string, string>>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                var cells = new Dictionary<string, string>();
                foreach (DataGridViewColumn col in grid.Columns)
                {
                    if (!col.Visible) continue;
                    string text = Convert.ToString(row.Cells[col.Index].FormattedValue);
                    Color c;
                    back.TryGetValue(new Point(col.Index, row.Index), out c);
                    cells[col.DataPropertyName] = text + (c == Color.Red ? " !critical" : c == Color.Magenta ? " !marginal" : "");
                }
                rows.Add(cells);
            }
            grid.CellFormatting -= h;
            return rows;
        }

        static void Close(SCDutyAnalyzerForm form)
        {
            // Only OK and Cancel may close the analyzer.
            ((Button)form.Controls.Find("btnCancel", true)[0]).PerformClick();
            form.Dispose();
        }

        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "scda-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void DutyGridOfTwoReportsMarksAlertsAndGivesTheWorstCase()
        {
            string dir = TempDir();
            SCDutyAnalyzerForm form = new SCDutyAnalyzerForm();
            try
            {
                // Bus1 0.48 kV: 40 then 52 kA symmetrical against 50 (80 %, 104 %); Bus2: 48 (96 %) then 30.
                string a = MakeReport(dir, "Case1.SI3S", new object[] { "Bus1", 0.48, 40, 45, 90, 50, 60, 120 }, new object[] { "Bus2", 0.48, 48, 50, 100, 50, 60, 120 });
                string b = MakeReport(dir, "Case2.SI3S", new object[] { "Bus1", 0.48, 52, 55, 110, 50, 60, 120 }, new object[] { "Bus2", 0.48, 30, 35, 70, 50, 60, 120 });
                Open(form, a, b);
                var rows = Grid(form);
                Assert.Equal(2, rows.Count);
                string col1 = "ColReport_" + Path.Combine(dir, "Case1"), col2 = "ColReport_" + Path.Combine(dir, "Case2");
                Assert.Equal("Bus1", rows[0]["ColumnID"]);
                Assert.Equal("40", rows[0][col1]);
                Assert.Equal("52 !critical", rows[0][col2]);
                Assert.Equal("48 !marginal", rows[1][col1]);
                Assert.Equal("30", rows[1][col2]);

                Click(form, "chkWorstCase");
                rows = Grid(form);
                Assert.Equal("52 !critical", rows[0]["ColResult_WorstValue"]);
                Assert.Equal(Path.Combine(dir, "Case2"), rows[0]["ColResult_WorstCase"]);
                Assert.Equal("48 !marginal", rows[1]["ColResult_WorstValue"]);
                Assert.Equal(Path.Combine(dir, "Case1"), rows[1]["ColResult_WorstCase"]);
                Assert.False(rows[0].ContainsKey(col1));
            }
            finally
            {
                Close(form);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void OneReportShowsEachResultAndAlertsOnTheDutyTheBusVoltageCalls()
        {
            string dir = TempDir();
            SCDutyAnalyzerForm form = new SCDutyAnalyzerForm();
            try
            {
                // Bus3 13.8 kV: symmetrical 60 of 50 is not compared (peak is, from 1 kV up), peak 60 of 50 is 120 %.
                // Bus4 0.48 kV: peak 130 of 120 is not compared (symmetrical is), symmetrical 20 of 50 is no alert.
                string a = MakeReport(dir, "Case1.SI3S", new object[] { "Bus3", 13.8, 60, 25, 60, 50, 50, 50 }, new object[] { "Bus4", 0.48, 20, 25, 130, 50, 60, 120 });
                Open(form, a);
                var rows = Grid(form);
                Assert.Equal("60", rows[0]["ColResult_0"]);
                Assert.Equal("25", rows[0]["ColResult_1"]);
                Assert.Equal("60 !critical", rows[0]["ColResult_2"]);
                Assert.Equal("20", rows[1]["ColResult_0"]);
                Assert.Equal("130", rows[1]["ColResult_2"]);
            }
            finally
            {
                Close(form);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SkipNonAlertedDropsTheDevicesWithinTheirRatings()
        {
            string dir = TempDir();
            SCDutyAnalyzerForm form = new SCDutyAnalyzerForm();
            try
            {
                string a = MakeReport(dir, "Case1.SI3S", new object[] { "Bus1", 0.48, 40, 45, 90, 50, 60, 120 }, new object[] { "Bus2", 0.48, 49, 50, 100, 50, 60, 120 });
                Open(form, a);
                Click(form, "chkSkipNonAlerted");
                var rows = Grid(form);
                Assert.Single(rows);
                Assert.Equal("Bus2", rows[0]["ColumnID"]);
            }
            finally
            {
                Close(form);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void HighVoltageBreakerTakesTheLargestMomentaryAsymmetricalDuty()
        {
            string dir = TempDir();
            SCDutyAnalyzerForm form = new SCDutyAnalyzerForm();
            try
            {
                // CB1's momentary rows: 25 kA asymmetrical (20 symmetrical), then 30 (24)
                string a = MakeReport(dir, "Case1.SI3S", new object[] { "Bus1", 13.8, 20, 25, 60, 50, 60, 120 });
                using (SqlCeConnection c = new SqlCeConnection("Data Source=" + a))
                {
                    c.Open();
                    foreach (string sql in new[] {
                        "CREATE TABLE SCDSumInt (PDID TEXT, PDType TEXT, kVnom REAL, KASymm REAL, CapInt REAL)",
                        "ALTER TABLE SCDSumMom ADD PDID TEXT", "ALTER TABLE SCDSumMom ADD KASymm REAL",
                        "INSERT INTO SCDSumInt VALUES ('CB1', 'Sym CB', 13.8, 18, 40)",
                        "INSERT INTO SCDSumMom VALUES ('Bus1', 'Sym CB', 25, 60, 1.2, 8, 'CB1', 20)",
                        "INSERT INTO SCDSumMom VALUES ('Bus1', 'Sym CB', 30, 70, 1.2, 8, 'CB1', 24)" })
                        new SqlCeCommand(sql, c).ExecuteNonQuery();
                }
                Open(form, a);
                ((RadioButton)form.Controls.Find("radDeviceHVCB", true)[0]).PerformClick();
                DataGridView grid = (DataGridView)form.Controls.Find("dataGridData", true)[0];
                System.Data.DataRowView row = (System.Data.DataRowView)grid.Rows[0].DataBoundItem;
                Assert.Equal("CB1", row["ColumnID"]);
                Assert.Equal("30", row["ColResult_0"]);
            }
            finally
            {
                Close(form);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>The alert rules: percent of rating, critical before marginal, none for an unrated device or with both alerts off.</summary>
        [Fact]
        public void AlertIsCriticalBeforeMarginalAndNoneWhenUnratedOrOff()
        {
            SCDutyAnalyzerForm form = new SCDutyAnalyzerForm();
            try
            {
                Type t = typeof(SCDutyAnalyzerForm);
                t.GetField("m_ANSI", Flags).SetValue(form, true);
                t.GetField("m_AlertCriChk", Flags).SetValue(form, true);
                t.GetField("m_AlertCriVal", Flags).SetValue(form, 100f);
                t.GetField("m_AlertMagChk", Flags).SetValue(form, true);
                t.GetField("m_AlertMagVal", Flags).SetValue(form, 90f);
                MethodInfo alert = t.GetMethod("ResultValueAlertType", Flags);
                Func<float, float, SCADAlertType> hvcb = (duty, rating) => (SCADAlertType)alert.Invoke(form, new object[] {
                    new SCDAANSIHVCBData { MomPeakkA = duty, MomPeakRatedkA = rating }, (int)SCDADeviceType.SCDADeviceTypeHVCB, (int)SCDAANSIHVCBResults.SCDAANSIHVCBResultsPeakDuty });
                Assert.Equal(SCADAlertType.SCADAlertCritical, hvcb(105, 100));
                Assert.Equal(SCADAlertType.SCADAlertMagnification, hvcb(95, 100));
                Assert.Equal(SCADAlertType.SCADAlertNone, hvcb(85, 100));
                Assert.Equal(SCADAlertType.SCADAlertNone, hvcb(85, 0));
                // With the critical alert off a duty past both limits is marginal; with both off, none.
                t.GetField("m_AlertCriChk", Flags).SetValue(form, false);
                Assert.Equal(SCADAlertType.SCADAlertMagnification, hvcb(105, 100));
                t.GetField("m_AlertMagChk", Flags).SetValue(form, false);
                Assert.Equal(SCADAlertType.SCADAlertNone, hvcb(105, 100));
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}

// Host stand-in for 035 (short-term load forecasting dialogs): plays the main application, which
// opens the pattern and profile libraries and the forecasting controller, and answers the
// controller through the load-forecast interface (project folder, Forecast Now, holidays, weather
// meters) with a plain host object.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ObveRio;
using ZalsaZo;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// stlf patterns &lt;library.sdf&gt; | profiles &lt;grid.txt&gt; [pattern] | controller &lt;projectDir&gt;
        /// </summary>
        public static int stlf(string[] args)
        {
            // An exception in a dialog's event handler is reported and the dialog goes on.
            Application.ThreadException += (s, e) => Console.WriteLine("exception in dialog: " + e.Exception.Message);
            if (args.Length >= 2 && args[0] == "patterns")
                return StlfHost.Patterns(Path.GetFullPath(args[1]));
            if (args.Length >= 2 && args[0] == "profiles")
                return StlfHost.Profiles(args[1], args.Length > 2 ? args[2] : "Edited");
            if (args.Length >= 2 && args[0] == "controller")
                return StlfHost.Controller(Path.GetFullPath(args[1]));
            Console.WriteLine("usage: MainApp stlf patterns <library.sdf> | profiles <grid.txt> [pattern] | controller <projectDir>");
            return 1;
        }
    }

    public class StlfHost : ILoadForecastHost
    {
        private readonly string m_path;
        public StlfHost(string path) { m_path = path; }

        public string GetProjectPath() { return m_path; }
        public int ForecastNow() { Console.WriteLine("engine: forecast run for the trained meters of " + m_path); return 0; }
        public LordelinHoliday[] GetHolidays() { return new[] { new LordelinHoliday(12, 25, "Christmas") }; }

        /// <summary>Weather meters from weather.txt of the project folder: kind(T/H),meter,tag[,units] a line.</summary>
        public IList<string[]> GetWeatherMeters(bool humidity)
        {
            List<string[]> meters = new List<string[]>();
            string file = Path.Combine(m_path, "weather.txt");
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] f = line.Split(',');
                    if (f.Length >= 3 && f[0] == (humidity ? "H" : "T"))
                        meters.Add(new[] { f[1], f[2], f.Length > 3 ? f[3] : string.Empty });
                }
            return meters;
        }

        /// <summary>Runs steps on a timer while a dialog is open; a message box gets Yes.</summary>
        private static Timer Script(params Action[] steps)
        {
            int next = 0;
            Timer timer = new Timer { Interval = 400 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Console.WriteLine("message: " + f.Text);
                        foreach (Control c in f.Controls)
                            if (c is Button && c.Text.Replace("&", "") == "Yes") { ((Button)c).PerformClick(); return; }
                        f.DialogResult = DialogResult.Yes;
                        return;
                    }
                // A step runs after this tick returns, so a dialog it opens leaves the timer running.
                if (next < steps.Length && Application.OpenForms.Count > 0)
                    Application.OpenForms[Application.OpenForms.Count - 1].BeginInvoke(steps[next++]);
                else if (next >= steps.Length)
                    timer.Stop();
            };
            timer.Start();
            return timer;
        }

        private static Form OpenForm(Type type)
        {
            foreach (Form f in Application.OpenForms)
                if (type.IsInstanceOfType(f)) return f;
            return null;
        }

        private static T Find<T>(Control form, string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }

        /// <summary>Reads the pattern library and opens its editor, read-only, then closes it.</summary>
        public static unsafe int Patterns(string library)
        {
            CPatternLibrary_data_CLR data = new CPatternLibrary_data_CLR();
            data.SetPatternLibraryName(library);
            bool read = false;
            try
            {
                read = data.ReadPatterns(null);
            }
            catch (NotImplementedException x)
            {
                // The library is a SQL Server Compact file read through OleDb, which Mono lacks.
                Console.WriteLine("pattern library read ends at OleDb: " + x.Message);
            }
            Console.WriteLine("patterns read: " + read + (data.Patterns() != null ? " (" + data.Patterns().Count + ")" : ""));
            using (PatternLibraryEditor editor = data.GetEditorDialog(false))
            using (Timer timer = Script(() => Console.WriteLine("editor rows: " + Find<DataGridView>(OpenForm(typeof(PatternLibraryEditor)), "dataGridView1").Rows.Count),
                                        () => Find<Button>(OpenForm(typeof(PatternLibraryEditor)), "buttonCancel").PerformClick()))
                Console.WriteLine("editor: " + editor.ShowDialog());
            return read ? 0 : 2;
        }

        /// <summary>
        /// The host's profile from a 12x7 grid of pattern names (as obverio profile reads it) is
        /// edited in the profile library editor: the July cell of the first day column (day 0; the
        /// week begins on Sunday, so its header is Sun) gets pattern, a growth curve is typed in and
        /// plotted, then OK; the editor is opened again on the saved profile and shows the curve.
        /// </summary>
        public static int Profiles(string gridFile, string pattern)
        {
            CLoadProfileData profile = new CLoadProfileData();
            profile.SzalsaZoName(Path.GetFileNameWithoutExtension(gridFile));
            string[] lines = File.ReadAllLines(gridFile);
            for (int m = 0; m < 12 && m < lines.Length; m++)
            {
                string[] names = lines[m].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                for (int d = 0; d < 7 && d < names.Length; d++)
                    if (names[d] != "-")
                        profile.SetLoadPattern(m, d, names[d]);
            }
            using (CProfileLibrary_CLR library = new CProfileLibrary_CLR(Path.ChangeExtension(gridFile, ".sdf")))
            {
                library.AddProfileToList(profile);
                using (Timer timer = Script(
                    () =>
                    {
                        DataGridView months = Find<DataGridView>(OpenForm(typeof(ProfileLibraryEditorEx)), "gridSingleYear");
                        foreach (DataGridViewRow r in months.Rows)
                            if ((int)r.Cells[10].Value == 6)
                            {
                                Console.WriteLine("July shown: {0} {1} ... {2} {3}", months.Columns[1].HeaderText, r.Cells[1].Value, months.Columns[7].HeaderText, r.Cells[7].Value);
                                r.Cells[1].Value = pattern;
                                r.Cells[1].Style = months.DefaultCellStyle;
                            }
                    },
                    () =>
                    {
                        // On the Multi-Year tab (which enables Plot) a growth curve of three years is typed in.
                        Form dlg = OpenForm(typeof(ProfileLibraryEditorEx));
                        Find<TabControl>(dlg, "tabProfile").SelectedIndex = 1;
                        Find<Button>(dlg, "btnNewTypes").PerformClick();
                        DataGridView types = Find<DataGridView>(dlg, "gridTypes");
                        types.EditingControl.Text = "Growth";
                        types.EndEdit();
                        Find<TextBox>(dlg, "txtEntries").Text = "3";
                        Find<Button>(dlg, "btnInsertItems").PerformClick();
                        DataGridView years = Find<DataGridView>(dlg, "gridYearFactor");
                        years.EndEdit();
                        for (int i = 0; i < years.Rows.Count; i++)
                        {
                            years.CurrentCell = years.Rows[i].Cells[1];
                            years.BeginEdit(true);
                            years.EditingControl.Text = (100 + 5 * i).ToString();
                            years.EndEdit();
                        }
                        years.CurrentCell = years.Rows[0].Cells[1];
                        Console.WriteLine("Plot enabled: " + Find<Button>(dlg, "btnPlot").Enabled);
                    },
                    () => Find<Button>(OpenForm(typeof(ProfileLibraryEditorEx)), "btnPlot").PerformClick(),
                    () =>
                    {
                        Form chart = OpenForm(typeof(PlotChart));
                        Syncfusion.Windows.Forms.Chart.ChartPointIndexer points = Find<Syncfusion.Windows.Forms.Chart.ChartControl>(chart, "m_chartControl").Series[0].Points;
                        for (int i = 0; i < points.Count; i++)
                            Console.WriteLine("{0} point {1}: {2}", chart.Text, points[i].X, points[i].YValues[0]);
                        chart.Close();
                    },
                    () => Find<Button>(OpenForm(typeof(ProfileLibraryEditorEx)), "btnOK").PerformClick()))
                    library.RunEditor(true);
                Console.WriteLine("should save: " + library.ShouldSaveProfiles());
                foreach (CLoadProfileData p in library.GetEditedProfiles())
                    Console.WriteLine("{0}: July day 0 (Sun) {1}, day 6 (Sat) {2}", p.GzalsaZoName(), p.GetLoadPattern(6, 0), p.GetLoadPattern(6, 6));
                using (Timer timer = Script(
                    () =>
                    {
                        Form dlg = OpenForm(typeof(ProfileLibraryEditorEx));
                        Console.WriteLine("reopened growth curve: " + Find<DataGridView>(dlg, "gridTypes").Rows[0].Cells[0].Value);
                        foreach (DataGridViewRow r in Find<DataGridView>(dlg, "gridYearFactor").Rows)
                            Console.WriteLine("year {0}: {1}", r.Cells[0].Value, r.Cells[1].Value);
                    },
                    () => Find<Button>(OpenForm(typeof(ProfileLibraryEditorEx)), "btnCancel").PerformClick()))
                    library.RunEditor(true);
            }
            return 0;
        }

        /// <summary>
        /// Opens the controller on the project folder (MetersDet.xml): Forecast Now, then the meter
        /// setup (OK), then OK; prints the trained meters.
        /// </summary>
        public static unsafe int Controller(string projectDir)
        {
            ILoadForecastInterface* lfi = ILoadForecastInterface.Create(new StlfHost(projectDir));
            try
            {
                using (LoadForecastingController dlg = new LoadForecastingController(lfi))
                {
                    using (Timer timer = Script(
                        () => Find<Button>(dlg, "ForecastNowButton").PerformClick(),
                        () => Find<Button>(dlg, "MeterSetupButton").PerformClick(),
                        () =>
                        {
                            Form training = OpenForm(typeof(Training));
                            Console.WriteLine("training meters: " + Find<TextBox>(training, "textBoxMeters").Text);
                            Find<Button>(training, "buttonOk").PerformClick();
                        },
                        () => Find<Button>(dlg, "OKbutton").PerformClick()))
                        dlg.ShowDialog();
                    for (int i = 0; i < dlg.GetMetersCount(); i++)
                    {
                        TrainingData td = dlg.GetMetersList()[i];
                        Console.WriteLine("{0}: {1}, method {2}, months {3}, temperature {4} ({5})", td.meterName, td.dataType, td.method, td.numMonthsData, td.tempId, td.onlineTempTagID);
                    }
                }
            }
            finally
            {
                ILoadForecastInterface.Free(lfi);
            }
            return 0;
        }
    }
}

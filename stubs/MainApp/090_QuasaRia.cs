// Host side of 090_QuasaRia (study scenario, macro and wizard dialogs): the verb "scenarios" and
// ScenarioHostServices, a plain implementation of IEtapHostServices over a project file
// (<projectDir>\<Project>.lordelin, XML) listing systems, presentations, configurations, modes with
// study types, study cases and reports, revisions and INI entries. The host runs no study: a run
// request is written to <Project>.run.log and reported back as finished (ScenarioHost.RunNextScenario(0)).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using FenbeRex;

namespace MainApp
{
    /// <summary>The main program's services to the scenario tool, read from the project file.</summary>
    public class ScenarioHostServices : IEtapHostServices
    {
        public ScenarioHost Host;
        public string ProjectPath, ProjectName;
        public string WizardPath;
        public List<string> Log = new List<string>();
        private XmlDocument project;
        private IntPtr topMost = IntPtr.Zero;
        private string globalSummaryPath = string.Empty, instructionDbPath = string.Empty, lfResultsPath = string.Empty, lastReport = string.Empty;
        private int compareAllTables;
        private bool appendLfResults;

        public ScenarioHostServices(string projectFile)
        {
            if (!OpenProject(projectFile))
                throw new FileNotFoundException("project file not found", projectFile);
            WizardPath = ProjectPath;
        }

        private string RunLog { get { return Path.Combine(ProjectPath, ProjectName + ".run.log"); } }

        private void Write(string line)
        {
            Log.Add(line);
            File.AppendAllText(RunLog, line + Environment.NewLine);
        }

        // A study ends at once; the end is reported the way the main program does it, on the UI
        // thread when there is one.
        private void ReportEnd(int code)
        {
            SynchronizationContext ui = SynchronizationContext.Current;
            if (ui != null)
                ui.Post(delegate { Host.RunNextScenario(code); }, null);
            else
                Host.RunNextScenario(code);
        }

        // Each entry ends with a newline, as the dialogs expect.
        private string List(string xpath)
        {
            return string.Concat(project.SelectNodes(xpath).Cast<XmlNode>().Select(n => (n.Attributes != null && n.Attributes["Name"] != null ? n.Attributes["Name"].Value : n.InnerText.Trim()) + "\n").Distinct().ToArray());
        }

        private static string Q(string s) { return "\"" + (s ?? string.Empty).Replace("\"", "") + "\""; }

        public void ResetStopDialog() { }

        public bool RunScenario(string FileName, bool bSilent, IntPtr hwnd)
        {
            Write("run " + FileName);
            ReportEnd(0);
            return true;
        }

        public bool RunScenarioFromFile(string projPath, string projName, string scenName, bool bSilent, IntPtr hwnd)
        {
            string file = Path.Combine(projPath, projName + ".scenarios.xml");
            if (!File.Exists(file))
            {
                Write("run " + scenName + " from " + file + ": no scenario file");
                return false;
            }
            Write("run " + scenName + " of " + ProjectName + " from " + projName + ".scenarios.xml");
            ReportEnd(0);
            return true;
        }

        public IntPtr GetCurrentTopMostHwnd() { return topMost; }
        public void SetCurrentTopMostHwnd(IntPtr newValue) { topMost = newValue; }

        public string GetSystems() { return List("/Project/System"); }
        public string GetPresentations(string system) { return List("/Project/System[@Name=" + Q(system) + "]/Presentation"); }
        public string GetRevisions() { return List("/Project/Revision"); }
        public string GetConfigs(string system) { return List("/Project/System[@Name=" + Q(system) + "]/Config"); }
        public string GetStudyModes(string system) { return List("/Project/System[@Name=" + Q(system) + "]/Mode"); }
        public string GetStudyCases(string system, string mode, int type) { return List("/Project/System[@Name=" + Q(system) + "]/Mode[@Name=" + Q(mode) + "]/StudyCase"); }
        public string GetStudyTypes(string system, string mode) { return List("/Project/System[@Name=" + Q(system) + "]/Mode[@Name=" + Q(mode) + "]/StudyType"); }
        public string GetOutputReports(string system, string mode) { return List("/Project/System/Mode[@Name=" + Q(system) + "]/Report"); }
        public string GetOutputReportExt(string system, string mode, string studyCaseName)
        {
            XmlNode n = project.SelectSingleNode("/Project/System/Mode[@Name=" + Q(mode) + "]/Report[@Ext]");
            return n == null ? string.Empty : n.Attributes["Ext"].Value;
        }

        public string GetGlobalSummaryPath() { return globalSummaryPath; }
        public void SetGlobalSummaryPath(string newValue) { globalSummaryPath = newValue; }
        public string GetComparisonInstructionDatabasePath() { return instructionDbPath; }
        public void SetComparisonInstructionDatabasePath(string newValue) { instructionDbPath = newValue; }
        public int GetCompareAllTablesFlag() { return compareAllTables; }
        public void SetCompareAllTablesFlag(int newValue) { compareAllTables = newValue; }
        public string GetCommandToStartAccess() { return "msaccess.exe"; }
        public string GetETAPDefaultLibrary() { return Path.Combine(GetProgramDirectory(), "Lib") + "\\default.lib"; }
        public string GetLibrary() { XmlAttribute a = project.DocumentElement.Attributes["Library"]; return a == null ? string.Empty : a.Value; }
        public string GetGlobalLFResultsPath() { return lfResultsPath; }
        public void SetGlobalLFResultsPath(string newValue) { lfResultsPath = newValue; }
        public bool GetAppendLFResults() { return appendLfResults; }
        public void SetAppendLFResults(bool newValue) { appendLfResults = newValue; }
        public void SetLastSuccessfulOutputReport(string fullPath) { lastReport = fullPath; }
        public string GetLastSuccessfulOutputReport() { return lastReport; }
        public string GetProjectPath() { return ProjectPath; }
        public string GetProjectName() { return ProjectName; }

        // The mode that holds the given study type.
        public string GetModeFromStudyType(string type)
        {
            XmlNode n = project.SelectSingleNode("/Project/System/Mode[StudyType=" + Q(type) + "]");
            return n == null ? type : n.Attributes["Name"].Value;
        }

        // The first entry of each list.
        public QuasaRia.Scenario GetDefaultScenario()
        {
            QuasaRia.Scenario sc = new QuasaRia.Scenario();
            string First(string list) { return list.Split('\n')[0]; }
            sc.System = First(GetSystems());
            sc.Presentation = First(GetPresentations(sc.System));
            sc.Config = First(GetConfigs(sc.System));
            string mode = First(GetStudyModes(sc.System));
            sc.Mode = sc.ActionTool = First(GetStudyTypes(sc.System, mode));
            sc.StudyCase = First(GetStudyCases(sc.System, mode, 0));
            sc.Revision = First(GetRevisions());
            sc.Output = First(GetOutputReports(mode, sc.Mode));
            return sc;
        }

        public string GetActualTypeName(string strDisplay) { return strDisplay; }
        public string GetDisplayTypeName(string strActual) { return strActual; }
        public string GetProgramDirectory() { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'); }
        public int DalvivanLessThan(string name1, string name2) { return string.CompareOrdinal(name1, name2); }
        public void WinHelpCommand(int hID) { Write("help " + hID); }
        public string GetWizardPath() { return WizardPath; }
        public string GetMDBExtFromSQLExt(string sqlReportExt) { return sqlReportExt.EndsWith("S", StringComparison.OrdinalIgnoreCase) ? sqlReportExt.Substring(0, sqlReportExt.Length - 1) : sqlReportExt; }
        public string GetSQLVersionOfMDB(string theCrystalDB)
        {
            return theCrystalDB != null && theCrystalDB.EndsWith(".mdb", StringComparison.OrdinalIgnoreCase) ? theCrystalDB.Substring(0, theCrystalDB.Length - 4) + ".sdf" : theCrystalDB;
        }

        // Switches to another project (path\name.lordelin); it must exist.
        public bool OpenProject(string FileName)
        {
            string file = FileName.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(file))
                return false;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(file);
            project = doc;
            ProjectPath = Path.GetDirectoryName(Path.GetFullPath(file));
            ProjectName = Path.GetFileNameWithoutExtension(file);
            if (Host != null)
                Write("open " + ProjectName);
            return true;
        }

        public bool StopStudy(string FileName) { if (FileName.Length > 0) Write("stop " + FileName); return true; }

        // The comparison runs in the main program; the request is logged.
        public bool RunDBComparison(string projPath, string projName, string scenName)
        {
            Write("compare " + scenName + " from " + projName + ".scenarios.xml");
            return true;
        }

        public string GetINIList() { return List("/Project/Ini"); }
        public IntPtr GetETAPMainWindow() { return IntPtr.Zero; }

        // <StudyCase DBGID=".." DBIID="..">name</StudyCase> answers as <DBProp>.
        public string GetStudyCaseDb(string system, string studymode, string studyCaseName)
        {
            XmlElement n = project.SelectSingleNode("/Project/System[@Name=" + Q(system) + "]/Mode/StudyCase[.=" + Q(studyCaseName) + "]") as XmlElement;
            if (n == null || !n.HasAttribute("DBGID"))
                return string.Empty;
            return "<DBProp><DBGID>" + n.GetAttribute("DBGID") + "</DBGID><DBIID>" + n.GetAttribute("DBIID") + "</DBIID></DBProp>";
        }

        public void OpenStudyCase(long gid, long iid) { Write("study case " + gid + "/" + iid); }
        public bool IsConfigEnable() { return true; }
        // Access databases are not converted here (no Jet engine).
        public bool ConvertAccessToSQLCEFormat(string srcFileName, string destFileName, bool bForProcessWait = false) { Write("convert " + srcFileName); return false; }
        public ArrayList getSelected() { return new ArrayList(project.SelectNodes("/Project/Selected").Cast<XmlNode>().Select(n => n.InnerText.Trim()).ToArray()); }
        public string getName(string dbid) { XmlNode n = project.SelectSingleNode("/Project/Selected[@DBID=" + Q(dbid) + "]"); return n == null ? dbid : n.InnerText.Trim(); }
        public string getDBID(string name) { XmlNode n = project.SelectSingleNode("/Project/Selected[.=" + Q(name) + "]/@DBID"); return n == null ? name : n.Value; }
        public void UpdateScenarioRevisions(string oldName, string newName) { Host.ExportScenariosToFile(oldName, newName); }
        public string GetGeneratedAFDCAFStudyName(string sOldName) { return sOldName; }
        public bool IsCSDScenarioForBSStillRunning() { return false; }
    }

    public static partial class Verbs
    {
        /// <summary>
        /// scenarios &lt;projectDir or .lordelin&gt; [scenario|macro|wizard|run &lt;cmd.xml&gt;|convert|verify|export &lt;old&gt; &lt;new&gt;] [clicks...]:
        /// opens the dialog (scenario by default) or runs the maintenance job. The clicks (control
        /// names or button texts) are pressed one by one on the topmost open form, so the dialogs can be
        /// driven without a user; the last one should close the dialog.
        /// </summary>
        public static int scenarios(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: MainApp scenarios <projectDir> [scenario|macro|wizard|run <cmd.xml>|convert|verify|export <old> <new>] [clicks...]");
                return 1;
            }
            string projectFile = args[0];
            if (Directory.Exists(projectFile))
                projectFile = Directory.GetFiles(projectFile, "*.lordelin").OrderBy(f => f).FirstOrDefault() ?? Path.Combine(projectFile, "missing.lordelin");
            ScenarioHostServices services = new ScenarioHostServices(projectFile);
            ScenarioHost host = new ScenarioHost(services);
            services.Host = host;

            string job = args.Length > 1 ? args[1] : "scenario";
            int next = 2;
            string result;
            switch (job)
            {
                case "scenario":
                    ClickThrough(args.Skip(next));
                    host.ShowScenarioForm(true);
                    result = "closed";
                    break;
                case "macro":
                    ClickThrough(args.Skip(next));
                    host.ShowMacroForm(true);
                    result = "closed";
                    break;
                case "wizard":
                    ClickThrough(args.Skip(next));
                    host.ShowWizard(true);
                    result = "closed";
                    break;
                case "run":
                    result = host.RunCommandWithResult(args[2], false, string.Empty);
                    break;
                case "convert":
                    result = host.ConvertScenarioFile().ToString();
                    break;
                case "verify":
                    result = host.VerifyScenarioFile().ToString();
                    break;
                case "export":
                    services.UpdateScenarioRevisions(args[2], args[3]);
                    result = "revision " + args[2] + " -> " + args[3];
                    break;
                default:
                    Console.WriteLine("unknown job " + job);
                    return 1;
            }
            foreach (string line in services.Log)
                Console.WriteLine(line);
            Console.WriteLine(result.TrimEnd());
            return 0;
        }

        /// <summary>
        /// Presses the given controls one after the other on the topmost open form, a step every
        /// 300 ms once the form is shown and the last step has settled (a second); "name=value" picks a combo item or sets a text, "grid@row,col"
        /// clicks a grid cell. A click
        /// that opens a modal dialog hands the next step to it.
        /// </summary>
        public static void ClickThrough(IEnumerable<string> clicks)
        {
            Queue<string> steps = new Queue<string>(clicks);
            if (steps.Count == 0)
                return;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 300;
            int idle = 0;
            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (top == null)
                    return;
                // A step that finds nothing to press for a minute (or a dialog left open after the
                // last one) ends the script: the open forms are closed.
                if (++idle > 200)
                {
                    timer.Stop();
                    Console.WriteLine("gave up at " + (steps.Count > 0 ? steps.Peek() : "the end") + " on " + top.Name);
                    foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                        f.Close();
                    return;
                }
                if (steps.Count == 0 || idle < 0)
                    return;
                string step = steps.Peek();
                string[] nameValue = step.Split(new char[] { '=' }, 2);
                string[] cell = nameValue[0].Split('@');
                if (cell.Length > 1)
                {
                    // grid@row,col: a mouse click released on that cell.
                    DataGrid grid = top.Controls.Find(cell[0], true).FirstOrDefault() as DataGrid;
                    if (grid == null)
                        return;
                    steps.Dequeue();
                    idle = -3;
                    Console.WriteLine("click " + step + " on " + top.Name);
                    string[] rc = cell[1].Split(',');
                    System.Drawing.Rectangle r = grid.GetCellBounds(int.Parse(rc[0]), int.Parse(rc[1]));
                    MouseEventArgs me = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
                    top.BeginInvoke((MethodInvoker)delegate
                    {
                        typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { me });
                    });
                    return;
                }
                Control c = Find(top, nameValue[0]);
                if (c == null)
                    return;
                steps.Dequeue();
                idle = -3;
                Console.WriteLine("click " + step + " on " + top.Name);
                // Clicked after the tick returns: a modal dialog it opens must not hold the timer.
                top.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                    if (nameValue.Length > 1 && c is ListControl)
                        ((ListControl)c).SelectedIndex = c is ComboBox ? ((ComboBox)c).Items.IndexOf(nameValue[1]) : ((ListBox)c).Items.IndexOf(nameValue[1]);
                    else if (nameValue.Length > 1)
                        c.Text = nameValue[1];
                    else if (c is Button)
                        ((Button)c).PerformClick();
                    else if (c is CheckBox)
                        ((CheckBox)c).Checked = !((CheckBox)c).Checked;
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(step + ": " + e);
                    }
                });
            };
            timer.Start();
        }

        private static Control Find(Control parent, string step)
        {
            foreach (Control c in parent.Controls)
            {
                if ((c.Name == step || c.Text.Replace("&", "") == step) && c.Enabled && (c is Button || c is CheckBox || c is ListControl || c is TextBox))
                    return c;
                Control found = Find(c, step);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace FenbeRex
{
    /// <summary>
    /// A wizard run without its dialog: frmProgress(AutoRunContext) runs the active macros of the
    /// named wizard (read from the wizard file under the host's wizard path) and closes itself at
    /// the end. frmWizard runs through the same run list over the table it edits.
    /// </summary>
    public class AutoRunContext : IProjectHost
    {
        private ScenarioHost host;
        private string wizardName;
        private DataTable wizardTable;
        private List<DataRow> runRows = new List<DataRow>();
        private List<string> runItems = new List<string>();
        private List<bool> runPauses = new List<bool>();
        private List<int> runMacroIdx = new List<int>();

        public AutoRunContext(ScenarioHost host, string wizardName)
        {
            this.host = host;
            this.wizardName = wizardName;

            StudyFileManager files = new StudyFileManager(host);
            DataSet wizardSet = files.CreateWizardDataSet();
            string wizardPath = host.GetWizardPath();
            if (File.Exists(Path.Combine(wizardPath, "Etap.wizard.xml")) &&
                string.IsNullOrEmpty(files.CreateWizardTempFile(wizardPath)))
            {
                files.LoadWizardList(wizardPath, wizardName, ref wizardSet);
                File.Delete(Path.Combine(wizardPath, "Etap.wizard.temp.xml"));
            }
            wizardTable = wizardSet.Tables["List"];
        }

        public AutoRunContext(ScenarioHost host, string wizardName, DataTable wizardTable)
        {
            this.host = host;
            this.wizardName = wizardName;
            this.wizardTable = wizardTable;
        }

        public string GetCurrWizardName()
        {
            return wizardName;
        }

        public ScenarioHost GetParentMgr()
        {
            return host;
        }

        public string GetWizardPath()
        {
            return host.GetWizardPath();
        }

        public int GetRunCount()
        {
            int n = 0;
            foreach (string s in runItems)
            {
                if (s.Length > 0)
                {
                    n++;
                }
            }
            return n;
        }

        // Flattens the active wizard rows into the scenarios of their macros. A macro without any
        // active scenario leaves one empty entry, which frmProgress skips with a warning.
        public string[] GetAllCurrentItemsToRunByName()
        {
            runRows.Clear();
            runItems.Clear();
            runPauses.Clear();
            runMacroIdx.Clear();

            StudyFileManager files = new StudyFileManager(host);
            DataView view = new DataView(wizardTable);
            view.Sort = "Ordinal ASC";
            foreach (DataRowView rv in view)
            {
                DataRow row = rv.Row;
                if (!(row["Active"] is bool) || !(bool)row["Active"])
                {
                    continue;
                }
                runRows.Add(row);
                int macroIdx = runRows.Count - 1;

                DataSet macroSet = null;
                files.CreateMacroDataSet(ref macroSet);
                files.LoadMacroList(row["Path"].ToString(), row["Project"].ToString(), row["Item"].ToString(), ref macroSet);
                int added = 0;
                DataView macroView = new DataView(macroSet.Tables["List"]);
                macroView.Sort = "Ordinal ASC";
                foreach (DataRowView mv in macroView)
                {
                    if (mv["Active"] is bool && (bool)mv["Active"] && mv["Item"].ToString().Length > 0)
                    {
                        runItems.Add(mv["Item"].ToString());
                        runPauses.Add(mv["Pause"] is bool && (bool)mv["Pause"]);
                        runMacroIdx.Add(macroIdx);
                        added++;
                    }
                }
                if (added == 0)
                {
                    runItems.Add(string.Empty);
                    runPauses.Add(false);
                    runMacroIdx.Add(macroIdx);
                }
            }
            return runItems.ToArray();
        }

        public bool[] GetAllCurrentItemsPauseStatus()
        {
            return runPauses.ToArray();
        }

        public int[] GetAllItemsMacroIdx()
        {
            return runMacroIdx.ToArray();
        }

        public string GetProjectPath()
        {
            return host.GetProjectPath();
        }

        public string GetProjectName()
        {
            return host.GetProjectName();
        }

        public string GetProjectPathPerMacro(int MacroIdx)
        {
            return runRows[MacroIdx]["Path"].ToString();
        }

        public string GetProjectNamePerMacro(int MacroIdx)
        {
            return runRows[MacroIdx]["Project"] + "." + runRows[MacroIdx]["Item"];
        }

        public bool GetPauseStatusPerMacro(int MacroIdx)
        {
            return runRows[MacroIdx]["Pause"] is bool && (bool)runRows[MacroIdx]["Pause"];
        }

        public void SetProgressActiveStatus(bool newstatus)
        {
            if (!newstatus)
            {
                host.ResetStopDialog();
            }
        }

        public bool RunScenario(string fileName, IntPtr hwnd)
        {
            return host.RunScenario(fileName, true, hwnd);
        }

        public bool RunScenarioFromFile(string projPath, string projName, string scenarioName, IntPtr hwnd)
        {
            return host.RunScenarioFromFile(projPath, projName, scenarioName, true, hwnd);
        }

        public bool OpenProject(string FileName)
        {
            return host.OpenProject(FileName);
        }

        public bool StopStudy(string FileName)
        {
            return host.StopStudy(FileName);
        }

        public void RefreshComboInDataGrid(int curRow)
        {
        }

        public object GetDataSource(int curRow)
        {
            return new string[] { };
        }

        public string GetSQLVersionOfMDB(string theCrystalDB)
        {
            return host.GetSqlVersionOfMdb(theCrystalDB);
        }

        public bool IsCSDScenarioForBSStillRunning()
        {
            return host.IsCsdScenarioRunning();
        }
    }
}

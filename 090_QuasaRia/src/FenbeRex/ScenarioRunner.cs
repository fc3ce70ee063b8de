using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace FenbeRex
{
    /// <summary>
    /// Runs scenarios named in a command file without the dialogs:
    /// &lt;Run&gt;&lt;Scenario&gt;name&lt;/Scenario&gt;...&lt;Wizard&gt;name&lt;/Wizard&gt;&lt;/Run&gt;.
    /// Each scenario of the current project is saved under the temporary scenario name and handed
    /// to the host, which reports its end through ScenarioHost.RunNextScenario (SetUserAction).
    /// A wizard runs through frmProgress with an AutoRunContext, which closes when it is done.
    /// </summary>
    public class ScenarioRunner
    {
        private ScenarioHost host;
        private string commandFile;
        private int userAction;
        private bool actionSet;
        private QuasaRia.frmProgress autoProgress;

        public ScenarioRunner(ScenarioHost host, string commandFile)
        {
            this.host = host;
            this.commandFile = commandFile;
        }

        // Called back by the host when the scenario it was running has ended.
        public void SetUserAction(int action)
        {
            if (autoProgress != null)
            {
                autoProgress.RunNextScenario(action);
                return;
            }
            userAction = action;
            actionSet = true;
        }

        public bool DoSelectScenarios()
        {
            string result = DoSelectScenarios(commandFile, false, string.Empty);
            return result.Length > 0 && !result.Contains("=failed");
        }

        /// <summary>
        /// Runs what the command file names (or the default scenario when it names nothing) and
        /// returns one line "name=return code" per scenario, "name=failed" when it could not run.
        /// </summary>
        public string DoSelectScenarios(string xmlFilepath, bool customizeSelectedRows, string defaultDescriptorCB)
        {
            List<string> scenarios = new List<string>();
            List<string> wizards = new List<string>();

            if (!string.IsNullOrEmpty(xmlFilepath))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(xmlFilepath);
                foreach (XmlNode node in doc.DocumentElement.SelectNodes("Scenario|Wizard"))
                {
                    string name = node.InnerText.Trim();
                    if (name.Length > 0)
                    {
                        (node.Name == "Wizard" ? wizards : scenarios).Add(name);
                    }
                }
            }

            if (scenarios.Count == 0 && wizards.Count == 0 && !string.IsNullOrEmpty(defaultDescriptorCB))
            {
                scenarios.Add(defaultDescriptorCB);
            }

            StringBuilder sb = new StringBuilder();
            StudyFileManager files = new StudyFileManager(host);
            foreach (string name in scenarios)
            {
                sb.Append(name).Append('=').Append(RunOne(files, name)).Append("\r\n");
            }

            foreach (string name in wizards)
            {
                AutoRunContext context = new AutoRunContext(host, name);
                autoProgress = new QuasaRia.frmProgress(context);
                autoProgress.ShowDialog();
                autoProgress.Dispose();
                autoProgress = null;
                sb.Append(name).Append('=').Append(context.GetRunCount()).Append(" scenario(s)\r\n");
            }

            return sb.ToString();
        }

        private string RunOne(StudyFileManager files, string name)
        {
            string projPath = host.GetProjectPath();
            QuasaRia.Scenario sc = files.LoadScenario(projPath, host.GetProjectName(), name);
            if (sc == null)
            {
                return "failed";
            }

            string tmpName = QuasaRia.frmScenario.TEMP_SCENARIO_NAME + "." + name;
            sc.Compare_benchmark = host.GetSqlVersionOfMdb(sc.Compare_benchmark);
            files.SaveScenario(projPath, tmpName, name, sc);

            actionSet = false;
            if (!host.RunScenarioFromFile(projPath, tmpName, name, true, IntPtr.Zero))
            {
                return "failed";
            }

            // The host ends each study with RunNextScenario; messages are pumped until it has.
            while (!actionSet)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return userAction.ToString("X");
        }
    }
}

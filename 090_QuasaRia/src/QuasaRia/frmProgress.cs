using System;

using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

using System.Collections.Generic;

using System.Resources;


using Microsoft.Win32;

namespace QuasaRia
{
	/// <summary>
	/// Summary description for frmProgress.
	/// </summary>
	public partial class frmProgress : System.Windows.Forms.Form
	{
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Project paths that failed to open, keyed and valued by the same full path, so each is
		/// recorded once per run.
		/// </summary>
		Dictionary<string, string> badProjects = new Dictionary<string, string>();				
		string[] currItems;
		bool[] currPauseStatus;

		int[] allMacroIndexes;

		int numItems;
		int indx;
		bool bIgnore;

		FenbeRex.StudyFileManager theProg;

		string saveName;
		public FenbeRex.IProjectHost parent;

		bool isAutoRun;
		bool isFinished;

		public frmProgress()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			isFinished = false;
		}

		public frmProgress(frmMacro myParent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			isAutoRun = false;
			parent = myParent;
			saveName = myParent.CurrentMacroName();
			theProg = new FenbeRex.StudyFileManager(myParent.GetParentMgr());

			theProg.OpenLog(parent.GetProjectPath() + "\\" + saveName + ".log");

			theProg.LogInfo("Path: " + myParent.GetProjectPath() + "\\" +
				"        Macro name: " + saveName);

			label2.Visible = false;
			lblMacroName.Visible = false;
			label1.Text = FenbeRex.ResourceStrings.GetResourceString("LordelinSc_Study_Macro");

			isFinished = false;
		}

		public frmProgress(frmWizard myParent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			isAutoRun = false;
			parent = myParent;
			saveName = myParent.CurrentWizardName();
			theProg = new FenbeRex.StudyFileManager(myParent.GetParentMgr());

			theProg.OpenLog(myParent.GetProjectPath() + "\\" + saveName + ".log");

			theProg.LogInfo("Path: " + myParent.GetWizardPath() +
								"        Wizard name: " + saveName);

			isFinished = false;
		}

		public frmProgress(FenbeRex.AutoRunContext autorun)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			isAutoRun = true;
			parent = autorun;

			saveName = autorun.GetCurrWizardName();
			theProg = new FenbeRex.StudyFileManager(autorun.GetParentMgr());

			theProg.OpenLog(autorun.GetProjectPath() + "\\" + saveName + ".log");

			theProg.LogInfo("Path: " + autorun.GetWizardPath() +
								"        Wizard name: " + saveName);

			isFinished = false;			
		}

		private void frmProgress_Load(object sender, System.EventArgs e)
		{
			timer.Tick += new EventHandler(OnTimerTick);

			badProjects.Clear();

			lblProject.Text = parent.GetProjectPath();

			currItems = parent.GetAllCurrentItemsToRunByName();
			currPauseStatus = parent.GetAllCurrentItemsPauseStatus();
			allMacroIndexes = parent.GetAllItemsMacroIdx();

			numItems = currItems.GetLength(0);
			indx = 0;
			bIgnore = false;

			if (numItems > 0)
			{
				progressBar.Step = 1;
				// Two steps per item: RunNextScenario steps once when a scenario returns and
				// RunItem steps once when it starts.
				progressBar.Maximum = 2 * numItems;

				lblName.Text = currItems[indx];

				String macroName = parent.GetProjectNamePerMacro(allMacroIndexes[indx]);
				String name;

				int idx = macroName.IndexOf(".");

				if (idx == -1)
				{
					name = macroName;
				}
				else
				{
					name = macroName.Substring((idx + 1));
				}

				lblMacroName.Text = name;

				timer.Interval = 100;
				timer.Start();
			}
			else
			{
				theProg.LogInfo(FenbeRex.ResourceStrings.GetResourceString("No_items_are_available"));
				progressBar.Maximum = 1;
				
				// With no items, this reaches the completion branch straight away because numItems
				// is zero.
				RunNextScenario(-1);
			}
		}

		public bool IsRunFinished()
		{
			return isFinished;
		}

		public bool RunNextScenario(int retCode)
		{
			// One scenario was finished, this function was called again 

			isFinished = false;

			if (retCode == -999)
			{
				theProg.LogSubDetail(FenbeRex.ResourceStrings.GetResourceString("LordelinSc_Warning_skipping_empty_wizard_entry"));
			}

			// indx is -1 only on the first call from the timer tick, so no earlier item exists to
			// step or log.
			if (indx != -1)
			{
				if (!parent.IsCSDScenarioForBSStillRunning())
				{
					progressBar.PerformStep();
				}

				theProg.LogSubDetail(FenbeRex.ResourceStrings.GetResourceString("Return_code") + retCode.ToString("X"));
			}

			// While the parent reports a scenario still running, the index is not advanced; the
			// later callback finishes it.
			if (parent.IsCSDScenarioForBSStillRunning())
			{
				return false;
			}

			indx++;


			if (numItems <= 0 || indx > numItems - 1)
			{
				btnContinue.Enabled = false;
				btnIgnore.Enabled = false;

				btnStop.Text = FenbeRex.ResourceStrings.GetResourceString("Completed");

				if (isAutoRun)
				{
					this.Close();
				}

				isFinished = true;

				return true;
			}

			// A pause set on the item that just ended stops here until Continue or Ignore is
			// clicked.
			if (indx != 0 && currPauseStatus[indx - 1] && !bIgnore)
			{
				btnContinue.Enabled = true;
				btnIgnore.Enabled = true;
				return true;
			}
			else if (indx == 0 || allMacroIndexes[indx] != allMacroIndexes[indx - 1])
			{
				// Ask if pause is needed because this macro project is same with
				// the pervious macro project.

				// The pause status of the last item of the previous macro project has to be
				// checked in this case.

				// Example: the last item of Project P0 is paused. Then we are coming to Project P1.

				if (indx != 0 && parent.GetPauseStatusPerMacro(allMacroIndexes[indx - 1]) &&
					!bIgnore)
				{
					btnContinue.Enabled = true;
					btnIgnore.Enabled = true;
					return true;
				}

				// Opening another project

				String fullMacroName = parent.GetProjectNamePerMacro(allMacroIndexes[indx]);
				String macroName;

				int idx = fullMacroName.IndexOf(".");

				macroName = "";

				if (idx == -1)
				{
					macroName = fullMacroName;
				}
				else
				{
					macroName = fullMacroName.Substring((idx + 1));
					fullMacroName = fullMacroName.Substring(0, idx);
				}

				fullMacroName = parent.GetProjectPathPerMacro(allMacroIndexes[indx]) +
					"\\" + fullMacroName + ".lordelin";

				String currProjName = parent.GetProjectName();

				String currProjPath = parent.GetProjectPath();

				String currFullName = currProjPath + "\\" + currProjName + ".lordelin";

				int retVal;

				// A project already known to fail is not reopened; RunItem is tried first, and
				// -999 moves on to the next item.
				if (badProjects.ContainsKey(fullMacroName))
				{
					retVal = RunItem();

					if (retVal == -999)
					{
						return RunNextScenario(retVal);
					}
				}

				// The comparison ignores case and surrounding spaces, so the current project is
				// not reopened because of spelling.
				if (currFullName.Trim().ToUpper() != fullMacroName.Trim().ToUpper() &&
					!parent.OpenProject(fullMacroName))
				{
					if (!badProjects.ContainsKey(fullMacroName))
						badProjects.Add(fullMacroName, fullMacroName);

					theProg.LogDetail(FenbeRex.ResourceStrings.GetResourceString("Failed_to_open_project") + fullMacroName);
					theProg.LogDetail(FenbeRex.ResourceStrings.GetResourceString("LordelinSc_Failed_to_run_all_scenario_s"));

					indx++;

					// Skips every remaining item of the project that failed to open.
					while (indx <= numItems - 1 && allMacroIndexes[indx]
						== allMacroIndexes[indx - 1])
					{
						indx++;
					}

					if (indx <= numItems - 1)
					{
						// Steps back one because RunNextScenario increments indx before using it.
						indx--;
						return RunNextScenario(-2);
					}

					// Every remaining item belonged to the failed project, so the buttons are
					// enabled and the run waits for the user.
					btnContinue.Enabled = true;
					btnIgnore.Enabled = true;
					return true;
				}

				lblProject.Text = parent.GetProjectPath();

				if (currFullName != fullMacroName)
				{
					theProg.LogDetail(FenbeRex.ResourceStrings.GetResourceString("Open_project") + fullMacroName);
				}
				else
				{
					theProg.LogDetail(FenbeRex.ResourceStrings.GetResourceString("Continuing_in_project") + fullMacroName);
				}

				theProg.LogDetail(FenbeRex.ResourceStrings.GetResourceString("Macro") + macroName);

				lblMacroName.Text = macroName;

				int flag = RunItem();

				if (flag == -999)
				{
					return RunNextScenario(flag);
				}

			}
			else
			{
				// Same project next is open.

				int flag = RunItem();

				if (flag == -999)
				{
					return RunNextScenario(flag);
				}
			}

			return false;
		}

		/// <summary>
		/// Returns -999 when the current item has no name, otherwise 0 after starting the scenario,
		/// even when it could not be run.
		/// </summary>
		int RunItem()
		{
			lblProject.Text = parent.GetProjectPath();

			if (currItems.Length > indx)
			{
				lblName.Text = currItems[indx];
			}
			else
			{
				lblName.Text = "";
			}

			//Update the UI to reflect the progress.
			progressBar.PerformStep();


			if (lblName.Text.Length > 0)
			{
				String scFileName = lblProject.Text
						+ "\\" + parent.GetProjectName();

				// A project name ending in a dot takes "scenarios.xml" without a second dot.
				if (scFileName[scFileName.Length - 1] == '.')
				{
					scFileName += "scenarios.xml";
				}
				else
				{
					scFileName += ".scenarios.xml";
				}

				// Kept disabled while the scenario starts so a click cannot re-enter the run; Stop
				// is enabled again afterwards.
				btnContinue.Enabled = false;
				btnIgnore.Enabled = false;
				btnStop.Enabled = false;

				Scenario fp = theProg.LoadScenario(lblProject.Text,
					parent.GetProjectName(), currItems[indx]);

				theProg.LogScenario(scFileName, fp);

				bool fulfilled = false;

				if (fp != null)
				{
					// Save his version 'Scenario(name_to_run)' into a temporart scenario

					String tempScenFilePath = frmScenario.TEMP_SCENARIO_NAME + "." + currItems[indx];

					// NORRITIX Upgrade addition, temp first update Compare_benchmark to latest version

					String updatedCompare_benchmark = parent.GetSQLVersionOfMDB(fp.Compare_benchmark);

					// The scenario's Compare_benchmark is replaced by the value the parent
					// returns, and only the temporary copy is saved with it.
					if (!updatedCompare_benchmark.Equals(fp.Compare_benchmark))
					{
						fp.Compare_benchmark = updatedCompare_benchmark;
					}

					theProg.SaveScenario(lblProject.Text, tempScenFilePath, currItems[indx], fp);

					// The form handle is passed so the parent can notify this window when the
					// scenario ends.
					fulfilled = parent.RunScenarioFromFile(lblProject.Text, tempScenFilePath, currItems[indx],
						this.Handle);
				}

				if (!fulfilled)
				{
					theProg.LogSubDetail(FenbeRex.ResourceStrings.GetResourceString("LordelinSc_Unable_to_run_the_scenario") +
						currItems[indx]);

					// A scenario that could not start is logged and the queue moves on at once.
					RunNextScenario(-1);
				}

				btnStop.Enabled = true;

				return 0;
			}
			else
			{
				return -999;
			}
		}

		private void btnContinue_Click(object sender, System.EventArgs e)
		{
			// Reached after the last item; the run is marked completed without running anything.
			if (indx >= allMacroIndexes.Length)
			{
				btnContinue.Enabled = false;
				btnIgnore.Enabled = false;

				btnStop.Text = FenbeRex.ResourceStrings.GetResourceString("Completed");

				if (isAutoRun)
				{
					this.Close();
				}

				return;
			}

			if (indx == 0 || allMacroIndexes[indx] != allMacroIndexes[indx - 1])
			{
				String macroName = parent.GetProjectNamePerMacro(allMacroIndexes[indx]);
				// When indx is 0, this reads index -1 and throws.
				String preMacroName = parent.GetProjectNamePerMacro(allMacroIndexes[indx - 1]);

				String name;
				String name2;

				int idx = macroName.IndexOf(".");
				int idx2 = preMacroName.IndexOf(".");

				String name3;
				name3 = "";

				if (idx == -1)
				{
					name3 = macroName;
				}
				else
				{
					name3 = macroName.Substring((idx + 1));
					name = macroName.Substring(0, idx);
					name2 = preMacroName.Substring(0, idx2);
					macroName = name;
					preMacroName = name2;
				}

				macroName = parent.GetProjectPathPerMacro(allMacroIndexes[indx]) + "\\" +
					macroName + ".lordelin";

				preMacroName = parent.GetProjectPathPerMacro(
					allMacroIndexes[indx - 1]) + "\\" + preMacroName + ".lordelin";

				// Opening another project
				if (macroName != preMacroName && !parent.OpenProject(macroName))
				{
					theProg.LogDetail(FenbeRex.ResourceStrings.GetResourceString("Failed_to_open_project") + macroName);
					theProg.LogDetail(FenbeRex.ResourceStrings.GetResourceString("LordelinSc_Failed_to_run_all_scenario_s"));

					indx++;

					while (indx <= numItems - 1 &&
						allMacroIndexes[indx] == allMacroIndexes[indx - 1])
					{
						indx++;
					}

					if (indx <= numItems - 1)
					{
						// Steps back one because RunNextScenario increments indx before using it.
						indx--;
						RunNextScenario(-2);
						return;
					}

					btnContinue.Enabled = true;
					btnIgnore.Enabled = true;

					return;
				}

				theProg.LogDetail(FenbeRex.ResourceStrings.GetResourceString("Open_project") + macroName);
				theProg.LogDetail(FenbeRex.ResourceStrings.GetResourceString("Macro") + name3);
				lblMacroName.Text = name3;
			}


			int retVal = RunItem();

			if (retVal == -999)
			{
				RunNextScenario(retVal);
			}
		}

		private void btnIgnore_Click(object sender, System.EventArgs e)
		{
			// Once set, pauses are skipped for the rest of the run.
			bIgnore = true;
			btnContinue_Click(sender, e);
		}
		
		private void btnStop_Click(object sender, System.EventArgs e)
		{
			// Removed so a tick still pending cannot start the run after Stop.
			timer.Tick -= new EventHandler(OnTimerTick);

			if (indx >= currItems.GetLength(0))
			{
				// Clamps indx to the last item so the stop log and the StopStudy call refer to a
				// valid item.
				indx = currItems.GetLength(0) - 1;
			}

			theProg.LogInfo(FenbeRex.ResourceStrings.GetResourceString("User_forced_scenario_to_stop"));

			if (indx != -1)
			{
				String scFileName = lblProject.Text
					+ "\\" + parent.GetProjectName();

				if (scFileName[scFileName.Length - 1] == '.')
				{
					scFileName += "scenarios.xml";
				}
				else
				{
					scFileName += ".scenarios.xml";
				}

				parent.StopStudy(scFileName);
			}
			
			this.Close();
		}

		void frmProgress_Closed(object sender, System.EventArgs e)
		{
            // Runs on every close, including Stop and auto-run completion, so the log is always
            // closed and the parent is always reset.
            theProg.CloseLog();

			parent.SetProgressActiveStatus(false);
			parent.StopStudy("");
		}

		void OnTimerTick(Object myObject, EventArgs myEventArgs)
		{
			// One-shot: the timer only delays the first item until the form has been shown.
			timer.Stop();
			
			String macroName = parent.GetProjectNamePerMacro(allMacroIndexes[indx]);
			String name;

			int idx = macroName.IndexOf(".");

			if (idx == -1)
			{
				name = macroName;
			}
			else
			{
				name = macroName.Substring((idx + 1));
			}

			theProg.LogDetail(FenbeRex.ResourceStrings.GetResourceString("Macro") + name);

			lblMacroName.Invalidate();

			// Set to -1 so that RunNextScenario increments it to 0 and does not step or log a
			// previous item.
			indx = -1;

			RunNextScenario(0);

			if (indx >= numItems)
			{
				btnContinue.Enabled = false;
				btnIgnore.Enabled = false;

				btnStop.Text = FenbeRex.ResourceStrings.GetResourceString("Completed");

				if (isAutoRun)
				{
					this.Close();
				}
			}
		}

		void frmProgress_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Stops the timer so a tick cannot fire while the form is closing.
			if (timer != null)
			{
				timer.Stop();
			}
		}
	}
}

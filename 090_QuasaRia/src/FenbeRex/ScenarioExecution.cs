/*
 * Connects the scenario dialogs and scenario runs to the host application. ScenarioHost keeps the
 * owner services object and passes most queries and actions straight to it. The entry points that
 * start a run or open a dialog share three flags: mMacroMode, mWizardMode and mRunning. Each of
 * them refuses to start while any flag is set. RunNextScenario sends a user action to the active
 * runner first, then to the macro dialog, then to the wizard dialog. The file dialog helpers build
 * filter strings and can convert a picked Access database to .sdf. The scenario file helpers hand
 * the project's .scenarios.xml file to StudyFileManager.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Management;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using FenbeRex;


namespace FenbeRex
{
    internal class ResourceStrings
    {
        /// <summary>
        /// Static and built once for the class, keyed by the base name "QuasaRia.QuasaRia" in this
        /// assembly. GetString returns null when no resource has the given name.
        /// </summary>
        private static System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("QuasaRia.QuasaRia", typeof(ResourceStrings).Assembly);

        internal static string GetResourceString(string sName) { return resourceManager.GetString(sName); }
    }

    // Provides methods to be called by the Scenario program.
    public class ScenarioHost
    {
        /// <summary>
        /// Set when the macro dialog is opened so that RunNextScenario can pass user actions to it.
        /// ShowMacroForm never clears it.
        /// </summary>
        private QuasaRia.frmMacro mMacroDlg;
        /// <summary>
        /// Wizard dialog reference. SetWizardPassword and RunNextScenario use it without a null
        /// check, so they need ShowWizard to have run first.
        /// </summary>
        private QuasaRia.frmWizard mWizardDlg;
        /// <summary>
        /// Set only while ShowScenarioForm's modal dialog is open, so that CloseScenarioForm can
        /// close it from outside.
        /// </summary>
        private QuasaRia.frmScenario mScenarioDlg;
        /// <summary>
        /// Exists only during RunCommand or RunCommandWithResult. While it and mRunning are both
        /// set, RunNextScenario gives actions to it.
        /// </summary>
        private ScenarioRunner generatedSet;
        /// <summary>
        /// Set true when the macro dialog opens. In this class only SetMacroOpen clears it, and
        /// until then every entry point refuses to start.
        /// </summary>
        private bool mMacroMode;
        /// <summary>
        /// Set true when the wizard opens. It is cleared only through SetWizardOpen.
        /// </summary>
        private bool mWizardMode;
        private bool mRunning;
        /// <summary>
        /// Cached result of the macro dialog's IsRunFinished, refreshed on each macro step.
        /// IsMacroFinished returns it.
        /// </summary>
        private bool mRunFinished;
        protected IEtapHostServices owner;


        public ScenarioHost(IEtapHostServices Owner)
        {
            owner = Owner;

            // Initialize these to null
            mMacroDlg = null;
            mWizardDlg = null;
            mScenarioDlg = null;
            generatedSet = null;

            // Set defaults for these member variables.
            mRunning = false;
            mMacroMode = false;
            mWizardMode = false;
            mRunFinished = false;
        }

        // These functions can be called by the Scenario Manager
        public bool RunCommand(string filename)
        {
            bool retVal = false;

            // Return false immediately if anything is running
            if (mMacroMode || mWizardMode || mRunning)
            {
                return false;
            }

            // The flag is set before the runner is built, so calls that arrive during the
            // synchronous run see it as busy.
            mRunning = true;
            SetAppendLfResults(false);    // For non-wizard mode, never turn on with this setting


            // DoSelectScenarios blocks until the run ends. That is why the runner and the flag can
            // be dropped right after it returns.
            generatedSet = new ScenarioRunner(this, filename);

            if (generatedSet != null)
            {
                retVal = generatedSet.DoSelectScenarios();
                // Clearing the runner makes later RunNextScenario calls fall through to the macro
                // or wizard dialog.
                generatedSet = null;
            }

            mRunning = false;

            return retVal;
        }


        /// <summary>
        /// Returns string.Empty both when something is already running and when the runner produces
        /// nothing. The runner gets no file name here, because the XML path goes to the
        /// DoSelectScenarios overload instead.
        /// </summary>
        public string RunCommandWithResult(string xmlFilepath, bool customizeSelectedRows, string defaultDescriptorCB)
        {
            string retVal = string.Empty;

            // Return an empty string immediately if anything is running
            if (mMacroMode || mWizardMode || mRunning)
            {
                return retVal;
            }

            mRunning = true;
            SetAppendLfResults(false);    // For non-wizard mode, never turn on with this setting


            generatedSet = new ScenarioRunner(this, string.Empty);

            if (generatedSet != null)
            {
                retVal = generatedSet.DoSelectScenarios(xmlFilepath, customizeSelectedRows, defaultDescriptorCB);
                generatedSet = null;
            }

            mRunning = false;

            return retVal;
        }

        // Open the dialog for the User to manually select scenarios to run
        public bool ShowScenarioForm(bool customizeSelectedRows)
        {
            // Return false immediately if anything is running
            if (mMacroMode || mWizardMode || mRunning)
            {
                return false;
            }

            // Unlike the macro and wizard forms, this dialog sets no mode flag. While it is open,
            // only mRunning blocks the other entry points.
            SetAppendLfResults(false);    // For non-wizard mode, never turn on with this setting
            mScenarioDlg = new QuasaRia.frmScenario(this, customizeSelectedRows, "");
            mScenarioDlg.ShowDialog();

            // CloseScenarioForm may already have cleared this field. Setting it again is harmless.
            mScenarioDlg = null;
            owner.ResetStopDialog();


            // Always returns false, whatever the user did in the dialog.
            return false;
        }


        // Open the dialog for the User to play with Macro processing
        public bool ShowMacroForm(bool customizeSelectedRows)
        {
            // Return false immediately if anything is running
            if (mMacroMode || mWizardMode || mRunning)
            {
                return false;
            }

            // The mode flag is set after the dialog is built but before ShowDialog, so calls made
            // from inside the modal loop already see macro mode.
            mMacroDlg = new QuasaRia.frmMacro(this, customizeSelectedRows);
            mMacroMode = true;          // Remember that we are trying to run in Macro Mode!

            mMacroDlg.ShowDialog();
            owner.ResetStopDialog();

            // Here the append setting is reset after the dialog closes, while the other entry
            // points reset it before starting.
            SetAppendLfResults(false);    // For non-wizard mode, never turn on with this setting

            return false;
        }

        // Ask the Macro dialog to run the next scenario.
        public bool RunNextScenario(int action)
        {
            // An active runner takes precedence over either dialog.
            if ((generatedSet != null) && mRunning)
            {
                generatedSet.SetUserAction(action);
                return true;
            }

            if (mMacroMode == true)
            {
                mMacroDlg.MacroRunNextScenario(action);
                // Only the macro path refreshes mRunFinished. The wizard path leaves the cached
                // value as it was.
                mRunFinished = mMacroDlg.IsRunFinished();
                return true;
            }
            else if (mWizardMode == true)
            {
                // Call a different function in the Wizard form if we are in wizard mode
                mWizardDlg.MacroRunNextScenario(action);
                return true;
            }

            // False means no runner and no macro or wizard dialog was active to take the action.
            return false;
        }

        public bool IsMacroFinished()
        {
            // Stays false until the first macro step reports that the run has finished.
            return mRunFinished;
        }


        // Open the dialog for the User to play with Wizard Processing
        public bool ShowWizard(bool customizeSelectedRows)
        {
            // Return false immediately if anything is running
            if (mMacroMode || mWizardMode || mRunning)
            {
                return false;
            }

            // The append setting is turned off before the wizard opens, and the wizard may turn it
            // on afterwards.
            SetAppendLfResults(false);
            mWizardDlg = new QuasaRia.frmWizard(this, customizeSelectedRows);
            mWizardMode = true;          // Remember that we are trying to run in Wizard Mode!

            mWizardDlg.ShowDialog();
            owner.ResetStopDialog();

            return false;
        }

        public bool IsCsdScenarioRunning()
        {
            return owner.IsCSDScenarioForBSStillRunning();
        }

        public bool SetWizardPassword(string password)
        {
            // Always returns true. It throws NullReferenceException if the wizard has never been
            // opened.
            mWizardDlg.GetPassword(password);
            return true;
        }

        /// <summary>
        /// These members and most of those below are thin pass-throughs to the owner. They add no
        /// checks, so null and error handling is left to the owner.
        /// </summary>
        public string ListSystems()
        {
            return owner.GetSystems();
        }

        public string ListPresentations(string stmode)
        {
            return owner.GetPresentations(stmode);
        }

        public string ListRevisions()
        {
            return owner.GetRevisions();
        }

        public string ListConfigs(string ActionTool)
        {
            return owner.GetConfigs(ActionTool);
        }

        public string ListStudyModes(string stmode)
        {
            return owner.GetStudyModes(stmode);
        }

        public string ListStudyCases(string stmode, string Stype, int datatype)
        {
            return owner.GetStudyCases(stmode, Stype, datatype);
        }

        public string ListOutputReports(string stmode, string Stype)
        {
            return owner.GetOutputReports(stmode, Stype);
        }

        public string ListOutputReportExtensions(string stmode, string Stype, string ReportType)
        {
            return owner.GetOutputReportExt(stmode, Stype, ReportType);
        }

        public String ListStudyTypes(String stmode, String actionTool)
        {
            return owner.GetStudyTypes(stmode, actionTool);
        }

        public string GetProjectPath()
        {
            return owner.GetProjectPath();
        }

        public string GetProjectName()
        {
            return owner.GetProjectName();
        }

        public void ResetStopDialog()
        {
            owner.ResetStopDialog();
        }

        public bool RunScenario(string actionTool, bool revert, IntPtr SCForm)
        {
            return owner.RunScenario(actionTool, revert, SCForm);
        }

        public bool RunScenarioFromFile(string jobFile, string jobSpecificFile, string projectFilepath, bool closeFirst, IntPtr settingsHwnd)
        {
            return owner.RunScenarioFromFile(jobFile, jobSpecificFile, projectFilepath, closeFirst, settingsHwnd);
        }

        public IntPtr GetTopMostWindow()
        {
            IntPtr hWnd = owner.GetCurrentTopMostHwnd();
            return hWnd;
        }

        public void SetTopMostWindow(IntPtr topMostHwnd)
        {
            owner.SetCurrentTopMostHwnd(topMostHwnd);
        }

        public bool RunDbComparison(string refFile, string refMode, string refProject)
        {
            return owner.RunDBComparison(refFile, refMode, refProject);
        }

        public string GetIniList()
        {
            return owner.GetINIList();
        }

        public IntPtr GetEtapMainWindow()
        {
            return owner.GetETAPMainWindow();
        }

        public string GetStudyCaseDb(string stmode, string Stype, string scname)
        {
            return owner.GetStudyCaseDb(stmode, Stype, scname);
        }

        public void OpenStudyCase(long obj_id, long obj_type)
        {
            owner.OpenStudyCase(obj_id, obj_type);
        }

        public bool IsConfigEnabled()
        {
            return owner.IsConfigEnable();
        }

        public string GetModeFromStudyType(string stype)
        {
            return owner.GetModeFromStudyType(stype);
        }

        public QuasaRia.Scenario GetDefaultScenario()
        {
            QuasaRia.Scenario sc = owner.GetDefaultScenario();
            return sc;
        }

        public string GetActualTypeName(string stype)
        {
            return owner.GetActualTypeName(stype);
        }

        public string GetDisplayTypeName(string stype)
        {
            return owner.GetDisplayTypeName(stype);
        }

        public bool OpenProject(string str)
        {
            return owner.OpenProject(str);
        }

        public bool StopStudy(string stmode)
        {
            return owner.StopStudy(stmode);
        }

        public string GetProgramDirectory()
        {
            return owner.GetProgramDirectory();
        }

        public string GetWizardPath()
        {
            return owner.GetWizardPath();
        }

        public string GetGlobalSummaryPath()
        {
            return owner.GetGlobalSummaryPath();
        }

        public void SetGlobalSummaryPath(string globalPath)
        {
            owner.SetGlobalSummaryPath(globalPath);
        }

        public string GetComparisonInstructionDbPath()
        {
            return owner.GetComparisonInstructionDatabasePath();
        }

        public void SetComparisonInstructionDbPath(string insFilePath)
        {
            owner.SetComparisonInstructionDatabasePath(insFilePath);
        }

        public int GetCompareAllTablesFlag()
        {
            return owner.GetCompareAllTablesFlag();
        }

        public void SetCompareAllTablesFlag(int flag)
        {
            owner.SetCompareAllTablesFlag(flag);
        }

        public string GetAccessStartCommand()
        {
            return owner.GetCommandToStartAccess();
        }

        public string GetEtapDefaultLibrary()
        {
            return owner.GetETAPDefaultLibrary();
        }

        public string GetLibraryName()
        {
            return owner.GetLibrary();
        }

        public string GetGlobalLfResultsPath()
        {
            return owner.GetGlobalLFResultsPath();
        }

        public void SetGlobalLfResultsPath(string globalPath)
        {
            owner.SetGlobalLFResultsPath(globalPath);
        }

        public bool GetAppendLfResults()
        {
            return owner.GetAppendLFResults();
        }

        public void SetAppendLfResults(bool appendResults)
        {
            owner.SetAppendLFResults(appendResults);
        }


        public void SetLastSuccessfulOutputReport(String path)
        {
            owner.SetLastSuccessfulOutputReport(path);
        }

        ////returns the last successful output if output file uses an ETAP substitution character.  Used to grab the output file in cases where the PC time has filled some substitution characters that we cannot reproduce.  //R150314_01
        public string GetLastSuccessfulOutputReport()
        {
            return owner.GetLastSuccessfulOutputReport();
        }

        public int CompareEtapVersions(string etapFilename, string version)
        {
            // Forwards to the owner's DalvivanLessThan. The owner defines what the integer result
            // means.
            return owner.DalvivanLessThan(etapFilename, version);
        }

        public void SetMacroOpen(bool open)
        {
            // The macro dialog has no other route in this class to leave macro mode. Passing false
            // unblocks all entry points.
            mMacroMode = open;
        }

        public void SetWizardOpen(bool open)
        {
            mWizardMode = open;
        }

        public void ShowWinHelp(int command)
        {
            owner.WinHelpCommand(command);
        }

        /// <summary>
        /// Returns a fixed context number. It is static so that it can be called without a host
        /// instance.
        /// </summary>
        public static int GetHelpContextId()
        {
            return 163840;
        }

        // Checks through WMI whether a process with the given name is running
        public static bool IsProcessRunning(string program)
        {
            bool retVal = false;
            try
            {
                // EndsWith here is case-sensitive, so "app" becomes "app.exe" while "APP.EXE" is
                // kept as it is.
                if (!program.EndsWith(".exe"))
                {
                    program += ".exe";
                }

                // Backslashes and single quotes are escaped for the quoted WQL literal. For
                // example, a'b.exe becomes a\'b.exe.
                string escapedProgram = program.Replace("\\", "\\\\").Replace("'", "\\'");
                string strQuery = "select Name from Win32_Process where name='" + escapedProgram + "'";

                SelectQuery q = new SelectQuery(strQuery);

                using (ManagementObjectSearcher s = new ManagementObjectSearcher(q))
                {
                    ManagementObjectCollection processes = s.Get();

                    // Any matching process counts, whatever the number of instances.
                    retVal = (0 != processes.Count);
                }

            }
            catch (Exception)
            {
                // Every failure is reported as "not running", including a null name, which throws
                // on EndsWith, and an unavailable WMI service.
                retVal = false;
            }

            return retVal;
        }

        //C140710_03
        public void CloseScenarioForm()
        {
            // Does nothing when no scenario dialog is open. Closing the dialog makes ShowDialog in
            // ShowScenarioForm return.
            if (mScenarioDlg != null)
            {
                mScenarioDlg.Close();
                mScenarioDlg = null;
            }
        }

        public void OpenInSqlViewer(String file)
        {
            // Quotes are stripped so that File.Exists sees the bare path. For example, "\"C:\a
            // b.sdf\"" becomes C:\a b.sdf, and the quotes are added back below.
            file = file.Replace("\"", string.Empty);
            if (file != string.Empty)
            {
                String s;

                if (!File.Exists(file))
                {
                    s = ResourceStrings.GetResourceString("LordelinSc_The_file_0_either_does_not_exist_or_is_not_accessi");
                    MessageBox.Show(string.Format(s, file));
                    return;
                }


                // Quoting again keeps a path that contains spaces as a single argument for the
                // viewer.
                file = "\"" + file + "\"";

                // Given without a directory, so with UseShellExecute off the process start finds
                // it by the normal executable search.
                string sqlCE = "lorranex.exe";    //R140912

                try
                {
                    ProcessStartInfo sqlCEViewer = new ProcessStartInfo(sqlCE);
                    sqlCEViewer.Arguments = file;
                    sqlCEViewer.UseShellExecute = false;
                    Process sqlCEViewerProcess = new Process();
                    sqlCEViewerProcess.StartInfo = sqlCEViewer;
                    sqlCEViewerProcess.Start();
                }
                catch (Exception e)
                {
                    // Start failures are shown to the user rather than thrown. The message
                    // includes the quoted file, the command and the exception text.
                    string message = string.Format(ResourceStrings.GetResourceString("LordelinSc_Error_opening_0_using_command_1_2"), file, sqlCE, e.Message);
                    MessageBox.Show(message);
                }
            }
        }

        // Create the filter strings for open file Dialogs
        private string CreateFilterStringForDlg(string original, string outputExt)
        {
            // Builds a file dialog filter by putting extra entries, joined with "|", in front of
            // the base resource filter. FilterIndex 1 therefore selects the entry added last.
            String allFiles = ResourceStrings.GetResourceString("LordelinSc_MDB_files_mdb_mdb_All_files");

            string extension = string.Empty;

            // Find out what the Extension is
            if (original != string.Empty)
            {
                extension = Path.GetExtension(original);

                // Both extensions must be non-empty, and the original must not be .sdf in any
                // case. A null outputExt would throw here.
                if ((extension.Length > 0) && (outputExt.Length > 0) && !extension.ToUpper().Contains(".SDF"))   //R151009  Linked table extension may be different than output extension    //C160226_01
                {
                    string mdbExt = GetMdbExtFromSqlExt(extension);
                    if (mdbExt != extension)
                    {
                        outputExt = mdbExt;
                    }

                    // When the original extension does not end in S, this overrides the owner's
                    // mapping. For example, with original x.out and outputExt .cmp, outputExt
                    // becomes .outS. So the mapped value survives only for extensions that end in
                    // S.
                    if (!extension.ToUpper().EndsWith("S"))
                    {
                        outputExt = extension + "S";
                    }
                }


                // The "original" entry is skipped for .mdb in any case. When it is added, the
                // extension's leading period is dropped first.
                if (extension != string.Empty && extension.ToLower() != ".mdb")
                {
                    // Just get rid of beginning period
                    extension = extension.Substring(1);
                    allFiles = String.Format(ResourceStrings.GetResourceString("LordelinSc_Original_0_Files_mdb_mdb_All_files"), extension) + "|" + allFiles;
                }
            }

            if (outputExt != string.Empty)
            {
                if (outputExt[0] == '.')
                {
                    // no preceding periods
                    outputExt = outputExt.Substring(1);
                }
                // This compares against the extension without its period, so the same extension is
                // not listed twice. For x.out the final filter is the "outS" comparison entry,
                // then the "out" original entry, then the base filter.
                if (outputExt != string.Empty && outputExt != extension && outputExt.ToLower() != "mdb")
                {
                    allFiles = String.Format(ResourceStrings.GetResourceString("LordelinSc_Comparison_file_0_Files_mdb_mdb_All_files"), outputExt) + "|" + allFiles;
                }
            }

            // Return the string
            return allFiles;
        }

        // Checks whether the file starts with the signature of an Access (Jet) database:
        // 00 01 00 00 followed by "Standard Jet DB"
        private bool isAccessMDB(string filepath)
        {
            // The signature takes 4 header bytes plus 15 characters, 19 bytes in all. The 20th
            // byte stays 0x00 and is compared too, so the file's byte at offset 19 must also be
            // zero.
            string jetDB = "Standard Jet DB";
            byte[] vals = new byte[20];
            byte[] jetVals = new byte[20];
            vals[0] = 0x00;
            vals[1] = 0x01;
            vals[2] = 0x00;
            vals[3] = 0x00;

            int index = 4;

            foreach (char v in jetDB)
            {
                vals[index++] = Convert.ToByte(v);
            }

            // Now, test to see if vals matches the first few characters of the file
            if (!File.Exists(filepath))
            {
                // A missing file is not treated as an Access database
                return false;
            }

            // Only IOException from opening is caught here. Other exceptions from Open propagate
            // to the caller.
            FileStream f = null;
            try
            {
                // Get the file Information
                FileInfo fInfo = new FileInfo(filepath);

                // Open the file for read with minimum writes
                f = fInfo.Open(FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch (IOException)
            {
                // A file that cannot be opened is not treated as an Access database
                return false;
            }

            // See if the length of the file is big enough for this test
            if (f.Length < vals.Length)
            {
                f.Close();
                return false;
            }

            // Read the file into the buffer
            if (f.Read(jetVals, 0, vals.Length) < 0)
            {
                f.Close();
                return false;
            }

            // Test to see if the bytes match
            if (jetVals.Length < vals.Length)
            {
                return false;
            }

            // Any single mismatched byte rejects the file.
            for (int i = 0; i < vals.Length; i++)
            {
                if (jetVals[i] != vals[i])
                {
                    f.Close();
                    return false;
                }
            }

            // If we get here, all the bytes match
            f.Close();

            return true;
        }

        public string BrowseOpenFile(string filename, string title)
        {
            // Passes no comparison extension, so the filter gets at most the "original" entry.
            return ShowOpenFileDialog(filename, title, string.Empty);
        }

        public string ShowOpenFileDialog(string filename, string title, string outputFileExt)
        {
            string retVal = string.Empty;

            OpenFileDialog dlg = new OpenFileDialog();

            if (filename != string.Empty)
            {
                dlg.InitialDirectory = Path.GetDirectoryName(filename);

                // A name that contains "\*." is treated as a pattern. For example, for C:\p\*.sdf
                // only the directory C:\p is used, and FileName stays blank.
                if (!filename.Contains("\\*."))
                {
                    dlg.FileName = filename;
                }
            }

            dlg.Filter = CreateFilterStringForDlg(filename, outputFileExt);
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;
            dlg.Title = title;

            DialogResult result = DialogResult.Cancel;
            // If showing the dialog throws, it is retried once with the initial directory and file
            // name cleared. A second failure propagates.
            try
            {
                result = dlg.ShowDialog();
            }
            catch
            {
                dlg.InitialDirectory = string.Empty;
                dlg.FileName = string.Empty;
                result = dlg.ShowDialog();
            }

            if (DialogResult.OK == result)
            {
                // See if the user actually picked up an mdb file or a sql ce file
                if (isAccessMDB(dlg.FileName))
                {
                    // It is actually an access MDB file!  Convert it!
                    if (dlg.FileName.ToUpper().EndsWith(".MDB"))   //R151009
                    {
                        // Only a successful conversion switches the returned name to .sdf.
                        // Otherwise the picked .mdb path is returned unchanged.
                        if (ConvertMdbToSdf(dlg.FileName))
                            dlg.FileName = Regex.Replace(dlg.FileName, @"\.mdb", ".sdf", RegexOptions.IgnoreCase);
                    }
                }

                retVal = dlg.FileName;
            }

            return retVal;
        }

        public string BrowseSaveFile(string filename, string title)
        {
            return ShowSaveFileDialog(filename, title, string.Empty);
        }

        public string ShowSaveFileDialog(string filename, string title, string outputFileExt)
        {
            string retVal = string.Empty;

            SaveFileDialog dlg = new SaveFileDialog();

            if (filename != string.Empty)
            {
                dlg.InitialDirectory = Path.GetDirectoryName(filename);
                dlg.FileName = filename;
            }

            dlg.Filter = CreateFilterStringForDlg(filename, outputFileExt);
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;
            dlg.Title = title;

            DialogResult result = DialogResult.Cancel;
            try
            {
                result = dlg.ShowDialog();
            }
            catch
            {
                dlg.InitialDirectory = string.Empty;
                dlg.FileName = string.Empty;
                result = dlg.ShowDialog();
            }

            if (DialogResult.OK == result)
            {
                retVal = dlg.FileName;
            }

            return retVal;
        }

        public bool ConvertMdbToSdf(String filepath)
        {
            // Ask for a .sdf file
            String strFile = filepath;
            // Every ".mdb" in the path is replaced, ignoring case. For example, C:\d\Plant.MDB
            // becomes C:\d\Plant.sdf.
            strFile = Regex.Replace(strFile, @"\.mdb", ".sdf", RegexOptions.IgnoreCase);

            return owner.ConvertAccessToSQLCEFormat(filepath, strFile, false);
        }

        public bool ConvertAccessToSqlCe(String mdbFile, String sdfFile)    //140916
        {
            return owner.ConvertAccessToSQLCEFormat(mdbFile, sdfFile, false);
        }

        //140912
        public String GetMdbExtFromSqlExt(String ext)
        {
            return owner.GetMDBExtFromSQLExt(ext);
        }

        //140912
        public String GetSqlVersionOfMdb(String mdbFile)
        {
            return owner.GetSQLVersionOfMDB(mdbFile);
        }

        // External method to ask ETAP for the selected components for the Scenario to change
        public ArrayList GetSelectedScenarios()
        {
            return owner.getSelected();
        }

        public bool ConvertScenarioFile()
        {
            bool retVal = false;
            // With project path C:\Proj and name Plant, this is C:\Proj\Plant.scenarios.xml, and
            // the log is C:\Proj\Plant-ScenariosConvert.log.
            String scenarioFilepath = GetProjectPath() + "\\" + GetProjectName() + ".scenarios.xml";
            String convertedScLogFilepath = GetProjectPath() + "\\" + GetProjectName() + "-ScenariosConvert.log";


            // Set up the SC
            StudyFileManager sc = new StudyFileManager(this);

            // Open the log file
            sc.OpenAuditLog(convertedScLogFilepath);

            // Now, convert the Scenario
            retVal = sc.RenameArcFlashScenarios(scenarioFilepath);

            // Finalize the log file
            sc.CloseAuditLog();

            // Done
            return retVal;
        }

        /// <summary>
        /// Uses the same file and log sequence as ConvertScenarioFile, but calls
        /// RenamePrefixedArcFlashScenarios and writes a -ScenariosVerify.log.
        /// </summary>
        public bool VerifyScenarioFile()
        {
            bool retVal = false;
            String scenarioFilepath = GetProjectPath() + "\\" + GetProjectName() + ".scenarios.xml";
            String scLogFilepath = GetProjectPath() + "\\" + GetProjectName() + "-ScenariosVerify.log";


            // Set up the SC
            StudyFileManager sc = new StudyFileManager(this);

            // Open the log file
            sc.OpenAuditLog(scLogFilepath);

            // Now, verify the Scenario
            retVal = sc.RenamePrefixedArcFlashScenarios(scenarioFilepath);

            // Finalize the log file
            sc.CloseAuditLog();

            // Done
            return retVal;
        }

        public string GetLibraryItemName(string file)
        {
            return owner.getName(file);
        }

        public string GetLibraryItemDbId(string file)
        {
            return owner.getDBID(file);
        }

        /// <summary>
        /// Passes the name and id to ReplaceRevision for the project's scenarios file. Unlike the
        /// two methods above, it opens no audit log.
        /// </summary>
        public void ExportScenariosToFile(string name, string id)
        {
            string projName = this.GetProjectName();
            string scenarioFilepath = this.GetProjectPath() + "\\" + projName + ".scenarios.xml";

            StudyFileManager scOptions = new StudyFileManager(this);
            scOptions.ReplaceRevision(scenarioFilepath, name, id);
        }

        public string GetGeneratedAfdcafStudyName(string defID)
        {
            return owner.GetGeneratedAFDCAFStudyName(defID);
        }
    }
}

/*
 * Declares what a host must supply to this code: running, opening and stopping scenarios and
 * studies, listing systems, modes, study cases and reports, reading and replacing paths and flags,
 * and mapping between display names, actual names and IDs. Callers depend only on these
 * signatures, so every implementing class must provide each member, and changing any signature
 * means updating each implementation.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace FenbeRex
{
	public interface IEtapHostServices
	{
		void ResetStopDialog();

        /// <summary>
        /// The two run methods differ in how the scenario is named: one takes a single file name,
        /// the other a project path, project name and scenario name. Both take the silent flag and
        /// a native window handle, and both return a bool.
        /// </summary>
        bool RunScenario(string FileName, bool bSilent, IntPtr hwnd);
		bool RunScenarioFromFile(string projPath, string projName, string scenName, bool bSilent, IntPtr hwnd);

		IntPtr GetCurrentTopMostHwnd();
		void SetCurrentTopMostHwnd(IntPtr newValue);

        string GetSystems();
        string GetPresentations(string system);
        string GetRevisions();
        string GetConfigs(string system);
        string GetStudyModes(string system);
        string GetStudyCases(string system, string mode, int type);
        string GetStudyTypes(string system, string mode);
        string GetOutputReports(string system, string mode);
        string GetOutputReportExt(string system, string mode, string studyCaseName);

        /// <summary>
        /// Each path or flag from here on has a matching Get and Set method for the same named
        /// value.
        /// </summary>
        string GetGlobalSummaryPath();
        void SetGlobalSummaryPath(string newValue);

        string GetComparisonInstructionDatabasePath();
        void SetComparisonInstructionDatabasePath(string newValue);

        int GetCompareAllTablesFlag();
        void SetCompareAllTablesFlag(int newValue);

        string GetCommandToStartAccess();

        string GetETAPDefaultLibrary();
        string GetLibrary();

        string GetGlobalLFResultsPath();
        void SetGlobalLFResultsPath(string newValue);
        bool GetAppendLFResults();
        void SetAppendLFResults(bool newValue);

        void SetLastSuccessfulOutputReport(string fullPath);
        string GetLastSuccessfulOutputReport();

        string GetProjectPath();
        string GetProjectName();

        string GetModeFromStudyType(string type);
        QuasaRia.Scenario GetDefaultScenario();

        string GetActualTypeName(string strDisplay);
        string GetDisplayTypeName(string strActual);

        string GetProgramDirectory();

        int DalvivanLessThan(string name1, string name2);
        void WinHelpCommand(int hID);
        string GetWizardPath();
        string GetMDBExtFromSQLExt(string sqlReportExt);
        string GetSQLVersionOfMDB(string theCrystalDB);

        bool OpenProject(string FileName);
        bool StopStudy(string FileName);
        bool RunDBComparison(string projPath, string projName, string scenName);
        string GetINIList();
      
        IntPtr GetETAPMainWindow();
        string GetStudyCaseDb(string system, string studymode, string studyCaseName);
        void OpenStudyCase(Int64 gid, Int64 iid);
        bool IsConfigEnable();
        /// <summary>
        /// A default parameter value is taken from the type the call is made through, so a call
        /// through this interface that omits bForProcessWait passes false, whatever default an
        /// implementation declares.
        /// </summary>
        bool ConvertAccessToSQLCEFormat(string srcFileName, string destFileName, bool bForProcessWait = false);
 
        System.Collections.ArrayList getSelected();
        string getName(string dbid);
        string getDBID(string name);
        void UpdateScenarioRevisions(string oldName, string newName);

        string GetGeneratedAFDCAFStudyName(string sOldName);
        bool IsCSDScenarioForBSStillRunning();
    }
}

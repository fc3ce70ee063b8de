/*
 * Declares a host contract for running, pausing and tracking scenario items by macro index, plus
 * delegate signatures for status and item change notifications.
 */
using System;
using System.Windows.Forms;

namespace FenbeRex
{
	public interface IProjectHost
	{
        string GetProjectPath();
        string GetProjectName();
        string GetProjectPathPerMacro(int MacroIdx);
        string GetProjectNamePerMacro(int MacroIdx);
        bool   GetPauseStatusPerMacro(int MacroIdx);
        string[] GetAllCurrentItemsToRunByName();
        bool[] GetAllCurrentItemsPauseStatus();
        int[] GetAllItemsMacroIdx();
        void SetProgressActiveStatus(bool newstatus);
        bool RunScenario(string fileName, IntPtr hwnd);
		bool RunScenarioFromFile(string projPath, string projName, string scenarioName, IntPtr hwnd);
        bool OpenProject(string FileName);
        bool StopStudy(string FileName);
        void RefreshComboInDataGrid(int curRow);
        object GetDataSource(int curRow);
        string GetSQLVersionOfMDB(string theCrystalDB);
        bool IsCSDScenarioForBSStillRunning();
    }

    /// <summary>
    /// Both delegates take the sender plus an arguments object, so any method with a matching
    /// (object, args) signature can be attached to events of these types.
    /// </summary>
    public delegate void StatusChangedHandler(object sender, StatusChangedEventArgs e);
    public delegate void ItemChangedHandler(object sender, ItemChangedEventArgs e);

}

/*
 * Services the hosting application offers this library: status text, help and access-level strings
 * looked up by numeric command ID, logging, project values and user name, date formatting and
 * element DBID lookup.
 */
using RenvaRex;
using System;

namespace FenbeRex
{
    public interface IAppHost
    {
        void UpdateStatusText(string Text);
        void OnCommandHelp(uint ID);
        string GetButtonHelpText(uint ID);
        string GetDisplayChanges(uint ID);
        string GetAccessLevel(uint ID);
        string GetDecimalStr();
        void LogMessage(string Message);
        string GetAlneBexFolder();
        RenvaRex.DBID GetDBID(string ElementName);
        bool GetProjectValue(string TagName, out string ReturnValue);
        string GetProjectUserName();
        string GetFormatedDateString(DateTime Date);
        bool HasOtiKey();
    }
}
